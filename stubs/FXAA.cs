// Stand-in for FXAA, an outside anti-aliasing image effect on the camera: keeps its mode only.
using UnityEngine;

public class FXAA : MonoBehaviour
{
	public enum FXAAType
	{
		Off,
		On
	}

	public FXAAType onOff;
}
