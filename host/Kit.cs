using UnityEngine;

// Small helpers for the scene builders and prefabs.
public static class Kit
{
	public static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		if (!active)
			go.SetActive(false);
		return go;
	}

	public static T Add<T>(string name = null, GameObject parent = null, bool active = true) where T : Component
	{
		return Go(name ?? typeof(T).Name, parent, active).AddComponent<T>();
	}

	public static T Add<T>(GameObject on) where T : Component
	{
		return on.AddComponent<T>();
	}

	public static void OnClick(UIButton button, MonoBehaviour target, string method)
	{
		button.onClick.Add(new EventDelegate(target, method));
	}

	public static T[] Many<T>(string prefix, int count, GameObject parent = null) where T : Component
	{
		T[] all = new T[count];
		for (int i = 0; i < count; i++)
			all[i] = Add<T>(prefix + (i + 1), parent);
		return all;
	}

	// A prefab root: inactive, so that nothing of it wakes up while it is built.
	public static GameObject Prefab(string name)
	{
		return Go(name, null, false);
	}

	public static void Register(string path, GameObject prefab)
	{
		Filler.Fill(prefab);
		EngineHost.MakeAsset(prefab);
		EngineHost.RegisterAsset(path, prefab);
	}

	// Puts a Cover on an overlay: while it shows, it takes the taps of these buttons.
	public static void Cover(GameObject overlay, params GameObject[] buttons)
	{
		overlay.AddComponent<Cover>().covered = buttons;
	}
}
