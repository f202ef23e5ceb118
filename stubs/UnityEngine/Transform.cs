// Stand-in for UnityEngine.Transform: hierarchy and local/world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		internal Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		/// <summary>
		/// localRotation is internal here, as are root, TransformPoint, InverseTransformPoint and
		/// lossyScale, while Unity makes them public.
		/// </summary>
		internal Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return parent_; } set { SetParent(value, true); } }
		internal Transform root { get { return parent_ == null ? this : parent_.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays) {
			if ((object)p == parent_) return;
			for (Transform t = p; t != null; t = t.parent_) if (t == this) return;
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			if (parent_ != null) parent_.children.Remove(this);
			parent_ = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) {
				position = pos; rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if (p != null && p.gameObject.asset != gameObject.asset) Engine.SetAsset(gameObject, p.gameObject.asset);
			bool now = gameObject.activeInHierarchy;
			if (!was && now) Engine.Activate(gameObject);
			else if (was && !now) Engine.Deactivate(gameObject);
		}

		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform found = null;
				foreach (Transform c in t.children) if (c.name == part) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		internal Vector3 TransformPoint(Vector3 p) {
			p = localRotation * Vector3.Scale(p, localScale) + localPosition;
			return parent_ == null ? p : parent_.TransformPoint(p);
		}
		internal Vector3 InverseTransformPoint(Vector3 p) {
			if (parent_ != null) p = parent_.InverseTransformPoint(p);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(p.x, localScale.x), Div(p.y, localScale.y), Div(p.z, localScale.z));
		}

		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.TransformPoint(localPosition); }
			set { localPosition = parent_ == null ? value : parent_.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}
		// Like Unity, the angles last set are read back while the rotation is unchanged (so 180,0,0 does not read as 0,180,180).
		internal Vector3 hint;
		internal Quaternion hintRot;
		public Vector3 eulerAngles {
			get { return parent_ == null ? localEulerAngles : rotation.eulerAngles; }
			set { if (parent_ == null) localEulerAngles = value; else rotation = Quaternion.Euler(value); }
		}
		public Vector3 localEulerAngles {
			get {
				Quaternion q = localRotation;
				return q.x == hintRot.x && q.y == hintRot.y && q.z == hintRot.z && q.w == hintRot.w ? hint : q.eulerAngles;
			}
			set {
				localRotation = hintRot = Quaternion.Euler(value);
				hint = new Vector3(Norm(value.x), Norm(value.y), Norm(value.z));
			}
		}
		static float Norm(float a) { a %= 360; return (a < 0 ? a + 360 : a) + 0f; }
		internal Vector3 lossyScale { get { return parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale); } }
	}
}
