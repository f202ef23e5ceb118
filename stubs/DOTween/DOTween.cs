// Stand-in for DOTween (DG.Tweening): transform move/rotate tweens and sequences, run once a frame by the engine's DOTween.Step.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {
	public delegate void TweenCallback();

	public enum RotateMode { Fast }

	// A plain Tween is a pause of its duration (what Sequence.AppendInterval adds).
	public class Tween {
		internal TweenCallback onStart, onComplete;
		internal bool started, done;
		readonly float duration;
		float elapsed;

		internal Tween(float duration) { this.duration = duration; }

		internal virtual bool Dead { get { return false; } }
		internal virtual void Begin() { }
		internal virtual void Apply(float t) { }

		// Advances by dt; returns the time left over past the end once finished, or -1 while running.
		internal virtual float Run(float dt) {
			if (!started) {
				started = true;
				Begin();
				if (onStart != null) onStart();
			}
			elapsed += dt;
			bool end = elapsed >= duration - 1e-4f;
			Apply(end ? 1f : elapsed / duration);
			return end ? Finish(System.Math.Max(0f, elapsed - duration)) : -1f;
		}

		internal float Finish(float rest) {
			done = true;
			if (onComplete != null) onComplete();
			return rest;
		}
	}

	// Moves (some axes of) a transform's world position, or turns its world rotation, linearly from where it is when it starts.
	public class Tweener : Tween {
		readonly Transform target;
		readonly Vector3 end;
		readonly bool rotate, mx, my, mz;
		Vector3 from;

		internal Tweener(Transform target, Vector3 end, float duration, bool rotate, bool mx, bool my, bool mz) : base(duration) {
			this.target = target; this.end = end; this.rotate = rotate; this.mx = mx; this.my = my; this.mz = mz;
		}

		internal override bool Dead { get { return target == null; } }

		internal override void Begin() { from = rotate ? target.eulerAngles : target.position; }

		internal override void Apply(float t) {
			if (rotate) {
				target.eulerAngles = t >= 1f ? end : new Vector3(Turn(from.x, end.x, t), Turn(from.y, end.y, t), Turn(from.z, end.z, t));
				return;
			}
			Vector3 p = target.position;
			target.position = new Vector3(mx ? Lerp(from.x, end.x, t) : p.x, my ? Lerp(from.y, end.y, t) : p.y, mz ? Lerp(from.z, end.z, t) : p.z);
		}

		static float Lerp(float a, float b, float t) { return t >= 1f ? b : a + (b - a) * t; }

		// RotateMode.Fast: each angle takes the short way round.
		static float Turn(float a, float b, float t) {
			float d = (b - a) % 360f;
			return a + (d > 180f ? d - 360f : d < -180f ? d + 360f : d) * t;
		}
	}

	// Runs its parts one after another; an appended tween no longer runs on its own.
	public class Sequence : Tween {
		readonly List<Tween> parts = new List<Tween>();
		int current;

		internal Sequence() : base(0f) { }

		public Sequence Append(Tween t) {
			DOTween.running.Remove(t);
			parts.Add(t);
			return this;
		}

		public Sequence AppendInterval(float interval) {
			parts.Add(new Tween(interval));
			return this;
		}

		internal override bool Dead { get { return parts.Exists(p => p.Dead); } }

		internal override float Run(float dt) {
			if (!started) {
				started = true;
				if (onStart != null) onStart();
			}
			for (; current < parts.Count; current++) {
				dt = parts[current].Run(dt);
				if (dt < 0f) return -1f;
			}
			return Finish(dt);
		}
	}

	public static class DOTween {
		internal static readonly List<Tween> running = new List<Tween>();

		public static Sequence Sequence() { return Add(new Sequence()); }

		internal static T Add<T>(T t) where T : Tween {
			running.Add(t);
			return t;
		}

		// Called by the engine once a frame with Time.deltaTime. Tweens made during a step start on the next one;
		// tweens whose target was destroyed are dropped.
		internal static void Step(float dt) {
			foreach (Tween t in running.ToArray()) {
				if (!running.Contains(t)) continue;
				if (t.done || t.Dead || t.Run(dt) >= 0f) running.Remove(t);
			}
		}
	}

	public static class ShortcutExtensions {
		public static Tweener DOMove(this Transform t, Vector3 to, float duration) {
			return DOTween.Add(new Tweener(t, to, duration, false, true, true, true));
		}

		public static Tweener DOMoveX(this Transform t, float to, float duration) {
			return DOTween.Add(new Tweener(t, new Vector3(to, 0f, 0f), duration, false, true, false, false));
		}

		public static Tweener DOMoveY(this Transform t, float to, float duration) {
			return DOTween.Add(new Tweener(t, new Vector3(0f, to, 0f), duration, false, false, true, false));
		}

		public static Tweener DORotate(this Transform t, Vector3 to, float duration, RotateMode mode = RotateMode.Fast) {
			return DOTween.Add(new Tweener(t, to, duration, true, true, true, true));
		}
	}

	public static class TweenSettingsExtensions {
		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween {
			t.onStart = action;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween {
			t.onComplete = action;
			return t;
		}
	}
}
