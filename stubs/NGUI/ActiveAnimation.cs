// Stand-in for NGUI's ActiveAnimation and the AnimationOrTween enums: plays a clip forward or in reverse and, when it has
// run its length on the engine clock, deactivates the object if the disable condition matches the direction.
using AnimationOrTween;
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Forward = 1 }
	public enum EnableCondition { DoNothing = 0, EnableThenPlay }
	public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }
}

public class ActiveAnimation : MonoBehaviour
{
	Direction mDirection;
	DisableCondition mDisable;
	float mLeft;

	public static ActiveAnimation Play(Animation anim, Direction playDirection)
	{
		return Play(anim, null, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
	}

	public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
	{
		return Play(anim, clipName, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
	}

	// An inactive object plays only with EnableThenPlay (it is activated first); otherwise nothing happens and null is returned.
	public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection,
		EnableCondition enableBeforePlay, DisableCondition disableCondition)
	{
		if (anim == null) return null;
		GameObject go = anim.gameObject;
		if (!go.activeInHierarchy)
		{
			if (enableBeforePlay != EnableCondition.EnableThenPlay) return null;
			NGUITools.SetActive(go, true);
			if (!go.activeInHierarchy) return null;
		}
		bool named = !string.IsNullOrEmpty(clipName);
		AnimationState state = null;
		if (named) state = anim[clipName];
		else if (anim.clip != null) state = anim[anim.clip.name];
		float seconds = 0f;
		if (state != null)
		{
			float speed = Mathf.Abs(state.speed);
			state.speed = speed * (int)playDirection;
			if (playDirection == Direction.Reverse && state.time <= 0f) state.time = state.length;
			float left = playDirection == Direction.Reverse ? state.time : state.length - state.time;
			seconds = speed > 0f ? left / speed : 0f;
		}
		if (named) anim.Play(clipName);
		else anim.Play();
		ActiveAnimation aa = go.GetComponent<ActiveAnimation>();
		if (aa == null) aa = go.AddComponent<ActiveAnimation>();
		aa.mDirection = playDirection;
		aa.mDisable = disableCondition;
		aa.mLeft = seconds;
		aa.enabled = true;
		return aa;
	}

	void Update()
	{
		mLeft -= Time.deltaTime;
		if (mLeft > 0f) return;
		bool off = mDisable != DisableCondition.DoNotDisable && (int)mDisable == (int)mDirection;
		enabled = false;
		if (off) NGUITools.SetActive(gameObject, false);
	}

	// Deactivated before the clip ended: the clip stopped, so nothing is left to disable.
	void OnDisable()
	{
		mDisable = DisableCondition.DoNotDisable;
	}
}
