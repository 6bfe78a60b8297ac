// Stand-in for the engine's Animation: plays, queues, cross-fades and stops clips by name and keeps
// their states, advanced by the host loop's frames. Nothing is posed or drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<string> queued = new List<string>();

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState(clip, newName);
		}

		public AnimationState this[string name]
		{
			get { return name != null && states.TryGetValue(name, out AnimationState s) ? s : null; }
		}

		public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }

		public bool IsPlaying(string name)
		{
			return this[name] != null && this[name].enabled;
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState other in states.Values)
				if (other != state) other.enabled = false;
			if (!state.enabled) state.time = 0;
			state.enabled = true;
			state.weight = 1;
			return true;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue)
		{
			if (queue == QueueMode.PlayNow || !isPlaying)
			{
				if (this[animation] != null) this[animation].enabled = false;
				Play(animation);
			}
			else queued.Add(animation);
			return this[animation];
		}

		/// <summary>
		/// The fade length is ignored: the clip plays at once at full weight, whereas Unity blends
		/// over fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) Stop(s);
			queued.Clear();
		}

		public void Stop(string name)
		{
			if (this[name] != null) Stop(this[name]);
			queued.Remove(name);
		}

		static void Stop(AnimationState s)
		{
			s.enabled = false;
			s.time = 0;
		}

		// A clip that reaches its end stops there (normalizedTime 1) and the next queued clip starts.
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled))
			{
				s.time += deltaTime;
				// No wrap mode is kept, so a clip never loops here, unlike Unity's looping wrap
				// modes.
				if (s.time >= s.length)
				{
					s.time = s.length;
					s.enabled = false;
				}
			}
			if (!isPlaying && queued.Count > 0)
			{
				string next = queued[0];
				queued.RemoveAt(0);
				Play(next);
			}
		}

		internal override void OnCloned()
		{
			states = states.Values.ToDictionary(s => s.name, s => new AnimationState(s.clip, s.name) { time = s.time, enabled = s.enabled, weight = s.weight });
			queued = new List<string>(queued);
		}
	}
}
