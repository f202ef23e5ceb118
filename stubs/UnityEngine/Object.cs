// Stand-in for UnityEngine.Object: names, destroyed-equals-null, Destroy, Instantiate (tree clone with reference remapping).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class Object {
		string objName;
		internal bool destroyed;

		public string name {
			get { Component c = this as Component; return c != null ? c.gameObject.objName : objName; }
			set { Component c = this as Component; if (c != null) c.gameObject.objName = value; else objName = value; }
		}

		public static bool operator ==(Object a, Object b) {
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object o) { if (o) Engine.Destroy(o); }
		public static void DontDestroyOnLoad(Object o) {
			GameObject g = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
			// Marks the root of the given object's hierarchy, even when a child is passed. Unity
			// only keeps root objects and just warns when given a child.
			if (g) g.transform.root.gameObject.keep = true;
		}

		public static T Instantiate<T>(T original) where T : Object {
			return Clone(original, null, null);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			return Clone(original, position, rotation);
		}

		static T Clone<T>(T original, Vector3? pos, Quaternion? rot) where T : Object {
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((original as Component) != null ? (original as Component).gameObject : null);
			if (src == null) {
				Object o = (Object)Copy(original, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
				o.name = original.name + "(Clone)";
				return (T)o;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(src, null, map, pairs);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = pos ?? src.transform.position;
			root.transform.localRotation = rot ?? src.transform.rotation;
			foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
			foreach (object o in new List<object>(map.Values)) if (o is GameObject) ((GameObject)o).asset = false;
			if (root.activeInHierarchy) Engine.Activate(root);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs) {
			GameObject g = new GameObject(src.name, true);
			g.activeSelf = src.activeSelf;
			map[src] = g;
			if (parent != null) { g.transform.parent_ = parent; parent.children.Add(g.transform); }
			Transform st = src.transform, gt = g.transform;
			gt.localPosition = st.localPosition; gt.localRotation = st.localRotation; gt.localScale = st.localScale;
			gt.hint = st.hint; gt.hintRot = st.hintRot;
			foreach (Component c in src.components) {
				Component d = c is Transform ? gt : g.AddComponent(c.GetType());
				map[c] = d;
				if (c is Behaviour) ((Behaviour)d).enabledField = ((Behaviour)c).enabledField;
				pairs.Add(new KeyValuePair<Component, Component>(c, d));
			}
			foreach (Transform child in st.children.ToArray()) CloneTree(child.gameObject, gt, map, pairs);
			return g;
		}

		static bool Own(Type t) { return t.Assembly == typeof(Object).Assembly || t.Assembly.GetName().Name == "Assembly-CSharp"; }
		static bool EngineBase(Type t) { return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform); }

		/// <summary>
		/// Copies every instance field, public or private, serialized or not, and deep-copies
		/// lists, dictionaries, arrays and objects from its own assemblies. Unity's Instantiate
		/// copies only serialized fields and leaves the rest at their default or initializer
		/// values.
		/// </summary>
		static void CopyFields(object src, object dst, Dictionary<object, object> map) {
			for (Type t = src.GetType(); t != null && t != typeof(object) && !EngineBase(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(dst, Map(f.GetValue(src), map));
		}

		static object Map(object v, Dictionary<object, object> map) {
			if (v == null || v is string || v is Delegate || v.GetType().IsValueType) return v;
			object r;
			if (map.TryGetValue(v, out r)) return r;
			if (v is Object) return v;
			Type t = v.GetType();
			if (v is Array) {
				Array a = (Array)v, b = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = b;
				for (int i = 0; i < a.Length; i++) b.SetValue(Map(a.GetValue(i), map), i);
				return b;
			}
			if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>))) {
				object n = Activator.CreateInstance(t);
				map[v] = n;
				if (v is IList) foreach (object e in (IList)v) ((IList)n).Add(Map(e, map));
				else foreach (DictionaryEntry e in (IDictionary)v) ((IDictionary)n).Add(Map(e.Key, map), Map(e.Value, map));
				return n;
			}
			return Own(t) ? Copy(v, map) : v;
		}

		static object Copy(object v, Dictionary<object, object> map) {
			object n = RuntimeHelpers.GetUninitializedObject(v.GetType());
			map[v] = n;
			for (Type t = v.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(n, t == typeof(Object) ? f.GetValue(v) : Map(f.GetValue(v), map));
			if (n is Object) ((Object)n).destroyed = false;
			return n;
		}
	}
}
