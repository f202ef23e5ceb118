// Stand-in for NGUI's interactive components: UIButton, UIToggle, UIProgressBar, UISlider, UIPlaySound, UICenterOnChild,
// UICenterOnClick, UIDragDropContainer and UIAnchor.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	// Run by EventDelegate.Execute(onClick); the host's click runs them too.
	public List<EventDelegate> onClick = new List<EventDelegate>();
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue = 1f;
	// Run when the value changes (a scene wires them, e.g. to a zoom slider's handler).
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp(value, 0f, 1f);
			if (v == mValue)
				return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}

	// The player's drag along the bar (UICamera's OnDrag); the delta's x is in bar lengths.
	void OnDrag(Vector2 delta)
	{
		value += delta.x;
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPlaySound : MonoBehaviour
{
	internal AudioClip audioClip = null;
	internal float volume = 1f;
	internal float pitch = 1f;

	public void Play()
	{
		NGUITools.PlaySound(audioClip, volume, pitch);
	}

	void OnClick()
	{
		if (enabled) Play();
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;
	internal GameObject centeredObject { get; private set; }

	internal void CenterOn(Transform target)
	{
		centeredObject = target.gameObject;
		if (onCenter != null) onCenter(centeredObject);
	}
}

public class UICenterOnClick : MonoBehaviour
{
	// Centers the nearest UICenterOnChild found on this object or its parents on this object.
	void OnClick()
	{
		for (Transform t = transform; t != null; t = t.parent)
		{
			UICenterOnChild center = t.GetComponent<UICenterOnChild>();
			if (center != null)
			{
				center.CenterOn(transform);
				return;
			}
		}
	}
}

public class UIDragDropContainer : MonoBehaviour
{
	public Transform reparentTarget;
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset;
}
