/// <summary>
/// The UI's input actions.
/// </summary>
public class UIInput
{
	public enum Actions
	{
		CANCEL,
		SUBMIT,
		SUBMIT_LEFT,
		SUBMIT_RIGHT,
		SUBMIT_UP,
		SUBMIT_DOWN,
		SUBMIT_START
	}

	// Every action comes from the mouse here, which is always there.
	public static bool IsElementActive( Actions action )
	{
		return true;
	}
}
