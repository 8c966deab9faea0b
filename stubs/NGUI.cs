// Stand-in for the NGUI widgets that the menus touch: what they would draw is kept in fields.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string Text;
}

public class UITexture : UIWidget
{
	public enum AspectRatioMode { Free, BasedOnWidth, BasedOnHeight }

	public Texture mainTexture;
	public Bounds localBounds;
	public AspectRatioMode keepAspectRatio = AspectRatioMode.BasedOnWidth;
}
