/*
 * An empty class in the Engine.Online namespace, with no members.
 */
namespace Engine.Online
{
	public class MissionControl
	{
	}
}
