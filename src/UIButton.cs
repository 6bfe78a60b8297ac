/*
 * Declares the class UIButton in Engine.FX, with no members, state or behaviour.
 */
namespace Engine.FX
{
	public class UIButton
	{
	}
}
