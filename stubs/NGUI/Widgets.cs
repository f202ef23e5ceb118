// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture) and its atlas/font assets: they keep the state set on them.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float aspectRatio = 1f;

	// Alpha lives in color.a, kept within 0..1.
	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = Mathf.Clamp(value, 0f, 1f); color = c; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color gradientTop = Color.white;
	public Color gradientBottom = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	[SerializeField] float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp(value, 0f, 1f); }
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

// Atlas and font are plain assets (Resources.Load can make a blank one); a replacement redirects to another one.
public class UIAtlas : Object
{
	public UIAtlas replacement;
	public Material spriteMaterial;
}

public class UIFont : Object
{
	public UIFont replacement;
}
