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

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp(value, 0f, 1f); }
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
	public float volume = 1f;
	public float pitch = 1f;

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
	public GameObject centeredObject { get; private set; }

	public void CenterOn(Transform target)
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
