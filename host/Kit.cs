using System.Reflection;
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

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel l = Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	public static UISprite Sprite(string name, GameObject parent, string sprite, bool active = true)
	{
		UISprite s = Add<UISprite>(name, parent, active);
		s.spriteName = sprite;
		return s;
	}

	// A button whose onClick calls the methods on target (none if target is null), in order; with a sprite name, a sprite
	// after it shows it on screen (show lists what the player can tap).
	public static UIButton Button(string name, GameObject parent, string sprite, MonoBehaviour target, params string[] methods)
	{
		UIButton b = Add<UIButton>(name, parent);
		if (target != null)
			foreach (string m in methods) OnClick(b, target, m);
		if (sprite != null)
			Add<UISprite>(b.gameObject).spriteName = sprite;
		return b;
	}

	// The first component of that type in the scene (built earlier, maybe by another group), or null.
	public static T Find<T>() where T : Component
	{
		foreach (GameObject g in EngineHost.Objects)
		{
			T t = g.GetComponent<T>();
			if (t != null) return t;
		}
		return null;
	}

	public static Animation Anim(GameObject on, params string[] clips)
	{
		Animation a = Add<Animation>(on);
		foreach (string c in clips) a.AddClip(new AnimationClip() { name = c }, c);
		return a;
	}

	// Sets a field (public or not) by name; a wrong name throws.
	public static void Set(Component c, string field, object value)
	{
		c.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, value);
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
