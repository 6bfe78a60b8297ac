/*
 * Unity component over an array of TextMesh digits, with a write-only DisplayNumber, a stored
 * disabled layer index and a Hide method.
 */
using UnityEngine;

public class FastDigit : MonoBehaviour
{
	public TextMesh[] digits;

	private int disabledLayer;

	private int displayNumber;

	public int DisplayNumber
	{
		set
		{
		}
	}

	private void Awake()
	{
	}

	public void Hide()
	{
	}
}
