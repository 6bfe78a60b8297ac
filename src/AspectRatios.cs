/*
 * Lists width-to-height ratios for common displays, such as 16/9 = 1.7777778 and 1024/600 =
 * 1.7066667, alongside a tolerance of 0.03.
 */
using UnityEngine;

public class AspectRatios : MonoBehaviour 
{
	private const float ratioTolerance = 0.03f;
	
	private const float aspect4By3Ratio = 1.3333334f;
	private const float aspect5by4Ratio = 1.25f;
	private const float aspect16By9Ratio = 1.7777778f;
	private const float aspect16By10Ratio = 1.6f;
	private const float aspect3by2Ratio = 1.5f;
	private const float aspectCustom1024x600 = 1.7066667f;
	private const float aspectCustom800x480 = 1.6666666f;
}
