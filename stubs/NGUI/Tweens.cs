// Stand-in for NGUI's TweenAlpha: moves the alpha of the object's UIWidget to a target value on the engine clock.
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
	internal float from = 1f;
	internal float to = 1f;
	internal float duration = 1f;
	internal float delay;
	float mElapsed;
	float mAlpha = 1f;

	// The alpha of the UIWidget on this object (kept here when there is none).
	internal float value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.alpha : mAlpha; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; mAlpha = value; }
	}

	// Reuses or adds the tween on go and starts it from the current alpha; with no duration and no delay it applies at once.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
	{
		TweenAlpha tw = go.GetComponent<TweenAlpha>();
		if (tw == null) tw = go.AddComponent<TweenAlpha>();
		tw.from = tw.value;
		tw.to = alpha;
		tw.duration = duration;
		tw.delay = delay;
		tw.mElapsed = 0f;
		tw.enabled = true;
		if (duration <= 0f && delay <= 0f)
		{
			tw.value = alpha;
			tw.enabled = false;
		}
		return tw;
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		float t = mElapsed - delay;
		if (t < 0f) return;
		float f = duration > 0f ? Mathf.Clamp(t / duration, 0f, 1f) : 1f;
		value = from + (to - from) * f;
		if (f >= 1f) enabled = false;
	}
}
