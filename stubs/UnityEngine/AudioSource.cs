// Stand-in for the engine's AudioSource: keeps its clip, volume, pitch and whether it plays, and the
// last clip played as a one-shot. Nothing is heard.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;

		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}
}
