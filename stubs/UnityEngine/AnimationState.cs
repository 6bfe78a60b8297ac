// Stand-in for the engine's AnimationState: a clip's playing state in an Animation.
namespace UnityEngine
{
	public class AnimationState
	{
		internal readonly AnimationClip clip;

		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
		}

		public string name { get; set; }
		public float time { get; set; }
		public float weight { get; set; }
		public bool enabled { get; set; }
		public float length { get { return clip.length; } }

		public float normalizedTime
		{
			get { return length > 0 ? time / length : 1f; }
			set { time = value * length; }
		}
	}
}
