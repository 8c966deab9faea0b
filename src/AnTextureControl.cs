using UnityEngine;

/// <summary>
/// A control that shows Texture on its UITexture and Text on TextObject's UILabel.
/// </summary>
public class AnTextureControl : AnControl
{
	public GameObject TextObject;

	Texture texture;
	string text;

	public Texture Texture
	{
		get { return texture; }
		set { texture = value; Show(); }
	}

	/// <summary>
	/// Shows another texture, as setting Texture does.
	/// </summary>
	public Texture UpdateTexture
	{
		set { Texture = value; }
	}

	public string Text
	{
		get { return text; }
		set { text = value; Show(); }
	}

	/// <summary>
	/// The nearest object, this one or one above it, that holds an AnMenuController.
	/// </summary>
	public GameObject RootMenu
	{
		get
		{
			Transform menu = transform;
			while( menu != null && menu.GetComponent<AnMenuController>() == null )
				menu = menu.parent;
			return menu == null ? null : menu.gameObject;
		}
	}

	/// <summary>
	/// Sets up the collider for the platform once, before the OnEnable of the other scripts on
	/// this object.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		InitializePlatform();
	}

	protected virtual void Update()
	{
		Show();
	}

	void Show()
	{
		UITexture uiTexture = GetComponent<UITexture>();
		if( uiTexture != null && texture != null )
			uiTexture.mainTexture = texture;
		if( TextObject != null && text != null )
			TextObject.GetComponent<UILabel>().Text = text;
	}
}
