using UnityEngine;

public class AnMarketLinkButton : AnTextureControl {

	public GameObject Target;
	public string Message;

	public string URLApple;
	public string URLGoogle;
	public string URLAmazon;
	public string URLSamsung;
	public string URLMac;
	public string URLWin;

	protected bool clicked = false;

	/// <summary>
	/// Opens the URL of Master.Market; the URL fields follow the order of eMarket.
	/// </summary>
	public virtual void Click()
	{
		Application.OpenURL( new[] { URLApple, URLGoogle, URLAmazon, URLSamsung, URLMac, URLWin }[ (int)Master.Market ] );
	}

	void OnMouseDown()
	{
		clicked = true;
	}

	protected virtual void Update() {
		// Return is read with GetKey, so Click repeats on every frame it is held.
		if( clicked || ( enabled && Input.GetKey( KeyCode.Return ) ) ) {
			Click();
			clicked = false;
		}		
	}
}
