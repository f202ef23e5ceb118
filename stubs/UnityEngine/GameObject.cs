// Stand-in for UnityEngine.GameObject: components, activation, Find and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, asset, keep;
		Transform transform_;

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asAsset) {
			this.name = name;
			asset = asAsset;
			Engine.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform { get { return transform_; } }
		public bool activeSelf { get { return activeSelf_; } internal set { activeSelf_ = value; } }
		public bool activeInHierarchy { get { return !destroyed && !asset && activeSelf_ && (transform_.parent_ == null || transform_.parent_.gameObject.activeInHierarchy); } }
		internal bool ActiveChain { get { return activeSelf_ && (transform_.parent_ == null || transform_.parent_.gameObject.ActiveChain); } }

		public void SetActive(bool value) {
			if (activeSelf_ == value) return;
			bool was = activeInHierarchy;
			activeSelf_ = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
			else if (was && !activeInHierarchy) Engine.Deactivate(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		/// <summary>
		/// Nothing here checks the type: a second Transform is simply added, and a type that is not
		/// a Component fails at the cast. Unity instead refuses a second Transform and rejects
		/// types that are not components.
		/// </summary>
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			if (transform_ == null) transform_ = (Transform)c;
			c.order = ++Engine.addCount;
			c.life = Engine.Life(type);
			components.Add(c);
			Engine.components.Add(c);
			if (activeInHierarchy) Engine.Enliven(c);
			return c;
		}

		public T GetComponent<T>() { foreach (Component c in components) if (c is T) return (T)(object)c; return default(T); }
		internal Component GetComponent(Type type) { foreach (Component c in components) if (type.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponents<T>() { var r = new List<T>(); foreach (Component c in components) if (c is T) r.Add((T)(object)c); return r.ToArray(); }
		public T GetComponentInChildren<T>() { T[] a = GetComponentsInChildren<T>(false); return a.Length > 0 ? a[0] : default(T); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			var r = new List<T>();
			Collect(transform_, includeInactive, r);
			return r.ToArray();
		}
		static void Collect<T>(Transform t, bool all, List<T> r) {
			if (!all && !t.gameObject.ActiveChain) return;
			foreach (Component c in t.gameObject.components) if (c is T) r.Add((T)(object)c);
			foreach (Transform ch in t.children) Collect(ch, all, r);
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value, SendMessageOptions options) {
			if (!activeInHierarchy) return;
			bool found = false;
			foreach (Component c in components.ToArray()) {
				var m = Engine.Find(c.GetType(), method, value != null ? 1 : 0) ?? Engine.Find(c.GetType(), method, value != null ? 0 : 1);
				if (m == null || !c) continue;
				found = true;
				var ps = m.GetParameters();
				Engine.Call(c, m, ps.Length == 0 ? null : new object[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
			}
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
	}
}
