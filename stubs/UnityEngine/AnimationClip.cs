// Stand-in for the engine's AnimationClip: a name and a length.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public AnimationClip() { }

		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; set; }

		// Poses the object at that time of the clip: its Animation's state for the clip takes the time.
		public void SampleAnimation(GameObject go, float time)
		{
			Animation animation = go.GetComponent<Animation>();
			if (animation != null && animation[name] != null) animation[name].time = time;
		}
	}
}
