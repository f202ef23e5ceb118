// Stand-in for UnityEngine's Animation (AnimationState, AnimationClip), Animator and AnimationCurve: nothing moves; a played
// state runs its clip's length at its speed on the engine clock, the Animator keeps its parameters.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	// length in seconds: 1.
	public class AnimationClip : Object {
		internal float length = 1f;
	}

	// Time runs from where it stands at speed while playing; past the end (or below 0 when reversed) it stops and rewinds to 0.
	public class AnimationState {
		internal AnimationClip clip;
		float speed_ = 1f, t0, anchor;
		bool playing;

		internal string name { get; set; }
		internal float length { get { return clip.length; } }
		public float speed { get { return speed_; } set { t0 = time; anchor = Time.time; speed_ = value; } }
		public float time { get { Advance(); return playing ? t0 + (Time.time - anchor) * speed_ : t0; } set { Advance(); t0 = value; anchor = Time.time; } }
		internal bool isPlaying { get { Advance(); return playing; } }

		void Advance() {
			if (!playing) return;
			float t = t0 + (Time.time - anchor) * speed_;
			if (speed_ > 0f && t >= length || speed_ < 0f && t <= 0f) { playing = false; t0 = 0f; }
		}
		internal void Play() { if (!isPlaying) { playing = true; anchor = Time.time; } }
		internal void Stop() { playing = false; t0 = 0f; }
	}

	// States are made on first use of a name (with the default clip if it has that name, else a 1 s clip); AddClip is for the host.
	public class Animation : Behaviour {
		internal AnimationClip clip;
		List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] {
			get {
				AnimationState s = states.Find(x => x.name == name);
				if (s == null) states.Add(s = new AnimationState { name = name, clip = clip != null && clip.name == name ? clip : new AnimationClip { name = name } });
				return s;
			}
		}

		// Adds (or replaces) the clip under that name; the first clip added becomes the default clip if there is none.
		public void AddClip(AnimationClip clip, string newName) {
			this[newName].clip = clip;
			if (this.clip == null) this.clip = clip;
		}

		public bool isPlaying { get { return isActiveAndEnabled && states.Exists(s => s.isPlaying); } }

		public bool Play() { return clip != null && Play(clip.name); }

		// Stops the other states; a state already playing goes on where it is. A disabled or inactive Animation plays nothing.
		public bool Play(string animation) {
			if (!isActiveAndEnabled) return false;
			AnimationState s = this[animation];
			foreach (AnimationState o in states) if (o != s) o.Stop();
			s.Play();
			return true;
		}
	}

	// Parameters are kept; there is no state machine, so no state is ever current by name.
	public class Animator : Behaviour {
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, bool> triggers = new Dictionary<string, bool>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
		public void SetTrigger(string name) { triggers[name] = true; }
		public void ResetTrigger(string name) { triggers[name] = false; }
		public bool GetBool(string name) { bool v; return triggers.TryGetValue(name, out v) && v; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
	}

	public struct AnimatorStateInfo {
		public bool IsName(string name) { return false; }
	}

	public struct Keyframe {
		internal float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	// Linear between keys (sorted by time), clamped to the first and last key; no keys gives 0.
	public class AnimationCurve {
		internal Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) {
			this.keys = (Keyframe[])keys.Clone();
			Array.Sort(this.keys, (p, q) => p.time.CompareTo(q.time));
		}

		public float Evaluate(float time) {
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++) {
				Keyframe p = keys[i - 1], q = keys[i];
				if (time < q.time) return p.value + (q.value - p.value) * (time - p.time) / (q.time - p.time);
			}
			return keys[keys.Length - 1].value;
		}
	}
}
