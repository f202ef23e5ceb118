// Stand-in for UnityEngine.Resources: registered assets, else a cached blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Resources {
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		/// <summary>
		/// A path with no registered asset gives a cached blank object named after the path's last
		/// part, unlike Unity, which returns null.
		/// </summary>
		public static Object Load(string path, Type type) {
			if (type == null) type = typeof(Object);
			Object r;
			if (assets.TryGetValue(path, out r) && (r = Match(r, type))) return r;
			Type kind = type == typeof(Object) ? typeof(GameObject) : type;
			string key = path + "\n" + kind.FullName;
			if (cache.TryGetValue(key, out r) && r) return r;
			r = Placeholder(path.Substring(path.LastIndexOf('/') + 1), kind);
			cache[key] = r;
			return r;
		}
		public static void UnloadUnusedAssets() { }

		static Object Match(Object o, Type type) {
			if (!o) return null;
			if (type.IsInstanceOfType(o)) return o;
			return o is GameObject && typeof(Component).IsAssignableFrom(type) ? ((GameObject)o).GetComponent(type) : null;
		}

		static Object Placeholder(string name, Type type) {
			if (type == typeof(GameObject)) return new GameObject(name, true);
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true).AddComponent(type);
			if (type.IsAbstract) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}
}
