using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// What Unity's scene loader gives the scripts: each serialised field of a game component that a builder left null
// gets a value (a component of the scene, a new blank object, an empty array, list or string).
public static class Filler
{
	static readonly Assembly game = typeof(Loader).Assembly;

	// A prefab tree: its game component fields are linked within the tree.
	public static void Fill(GameObject root)
	{
		Fill(root.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToList());
	}

	// The objects of one scene (or one prefab tree).
	public static void Fill(IList<GameObject> objects)
	{
		List<Component> all = objects.SelectMany(go => go.GetComponents<Component>()).ToList();
		foreach (Component c in all.Where(c => c.GetType().Assembly == game).ToList())
			for (Type t = c.GetType(); t.Assembly == game; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && f.GetValue(c) == null)
						f.SetValue(c, Make(f, c, all));
	}

	static object Make(FieldInfo f, Component owner, List<Component> all)
	{
		Type ft = f.FieldType;
		if (ft == typeof(string))
			return "";
		if (ft.IsArray)
			return Array.CreateInstance(ft.GetElementType(), 0);
		if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
			return Activator.CreateInstance(ft);
		if (!typeof(Object).IsAssignableFrom(ft))
			return null;
		bool component = typeof(Component).IsAssignableFrom(ft);
		if (component && ft.Assembly == game)
			return owner.GetComponents<Component>().FirstOrDefault(ft.IsInstanceOfType) ?? all.FirstOrDefault(ft.IsInstanceOfType);
		if (ft.IsAbstract)
			return null;
		if (component || ft == typeof(GameObject)) {
			GameObject go = Kit.Go(f.Name, owner.gameObject);
			if (!component)
				return go;
			return ft == typeof(Transform) ? go.transform : go.AddComponent(ft);
		}
		Object blank = (Object)Activator.CreateInstance(ft, true);
		blank.name = f.Name;
		return blank;
	}
}
