// Stand-in for NGUI's NGUITools helpers: activation, child creation, destruction and one-shot sounds.
using UnityEngine;

public static class NGUITools
{
	static AudioSource mSource;

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		if (go == null) return;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.SetActive(state);
	}

	// Instantiates the prefab under parent, keeping the prefab's name and local position, rotation and scale.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}

	// A GameObject leaves its parent at once (so childCount drops now); the destroy itself happens at the end of the frame.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	// Plays the clip on one shared AudioSource, kept across scene loads; nothing plays while AudioListener is paused.
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip == null || volume <= 0.01f || AudioListener.pause) return null;
		if (mSource == null)
		{
			GameObject go = new GameObject("NGUITools Sound");
			Object.DontDestroyOnLoad(go);
			mSource = go.AddComponent<AudioSource>();
		}
		mSource.pitch = pitch;
		mSource.PlayOneShot(clip, volume);
		return mSource;
	}
}
