/// <summary>
/// Seven aspect choices, five named by ratio and two by pixel size.
/// </summary>
public enum AspectRatio
{
	Aspect4By3,
	Aspect5By4,
	Aspect16By9,
	Aspect16By10,
	Aspect3By2,
	AspectCustom1024x600,
	AspectCustom800x480
}
