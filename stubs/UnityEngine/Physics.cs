// Stand-in for UnityEngine's Bounds, Collider, BoxCollider, Collider2D, BoxCollider2D and the trigger messages of its physics step.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Bounds {
		public Vector3 center;
		public Vector3 size;

		internal Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
		internal bool Intersects(Bounds b) { return Overlap2D(b) && min.z <= b.max.z && max.z >= b.min.z; }
		internal bool Overlap2D(Bounds b) { return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y; }

		// World axis-aligned box of a local box (center, size) on t: scaled by lossyScale, rotated, moved to t's position.
		internal static Bounds World(Transform t, Vector3 center, Vector3 size) {
			Vector3 s = t.lossyScale, e = Vector3.Scale(s, size) * 0.5f;
			Quaternion r = t.rotation;
			Vector3 x = r * new Vector3(e.x, 0, 0), y = r * new Vector3(0, e.y, 0), z = r * new Vector3(0, 0, e.z);
			Vector3 ext = new Vector3(Mathf.Abs(x.x) + Mathf.Abs(y.x) + Mathf.Abs(z.x), Mathf.Abs(x.y) + Mathf.Abs(y.y) + Mathf.Abs(z.y), Mathf.Abs(x.z) + Mathf.Abs(y.z) + Mathf.Abs(z.z));
			return new Bounds(t.position + r * Vector3.Scale(s, center), ext * 2f);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;
		public Vector3 center;
		public override Bounds bounds { get { return Bounds.World(transform, center, size); } }
	}

	public class Collider2D : Behaviour {
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = Vector2.one;
		public Vector2 offset;
		public override Bounds bounds { get { return Bounds.World(transform, new Vector3(offset.x, offset.y, 0), new Vector3(size.x, size.y, 0)); } }
	}

	// Run once a frame by the engine loop: every pair of enabled colliders on active objects (3D with 3D, 2D with 2D, not on
	// one object) gets OnTriggerEnter/Stay/Exit(2D) on both objects as their world bounds begin, go on and stop overlapping.
	internal static class TriggerSystem {
		sealed class Pair {
			internal Component a, b;
			internal bool twoD;
			internal bool Same(Pair p) { return ReferenceEquals(a, p.a) && ReferenceEquals(b, p.b) || ReferenceEquals(a, p.b) && ReferenceEquals(b, p.a); }
		}
		static List<Pair> touching = new List<Pair>();

		internal static void Step() {
			var c3 = new List<Collider>();
			var c2 = new List<Collider2D>();
			foreach (Component c in Engine.components) {
				if (!c || c.gameObject.asset || !c.gameObject.activeInHierarchy) continue;
				if (c is Collider && ((Collider)c).enabled) c3.Add((Collider)c);
				if (c is Collider2D && ((Collider2D)c).enabled) c2.Add((Collider2D)c);
			}
			var now = new List<Pair>();
			for (int i = 0; i < c3.Count; i++)
				for (int j = i + 1; j < c3.Count; j++)
					if (c3[i].gameObject != c3[j].gameObject && c3[i].bounds.Intersects(c3[j].bounds)) now.Add(new Pair { a = c3[i], b = c3[j] });
			for (int i = 0; i < c2.Count; i++)
				for (int j = i + 1; j < c2.Count; j++)
					if (c2[i].gameObject != c2[j].gameObject && c2[i].bounds.Overlap2D(c2[j].bounds)) now.Add(new Pair { a = c2[i], b = c2[j], twoD = true });
			var sends = new List<KeyValuePair<Pair, string>>();
			foreach (Pair p in touching) if (!now.Exists(p.Same)) sends.Add(new KeyValuePair<Pair, string>(p, "OnTriggerExit"));
			foreach (Pair p in now) sends.Add(new KeyValuePair<Pair, string>(p, touching.Exists(p.Same) ? "OnTriggerStay" : "OnTriggerEnter"));
			touching = now;
			foreach (var s in sends) {
				string m = s.Value + (s.Key.twoD ? "2D" : "");
				Send(s.Key.a, m, s.Key.b);
				Send(s.Key.b, m, s.Key.a);
			}
		}

		static void Send(Component to, string method, Component other) {
			if (to != null && to.gameObject.activeInHierarchy) to.gameObject.SendMessage(method, other, SendMessageOptions.DontRequireReceiver);
		}
	}
}
