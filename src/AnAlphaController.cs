using UnityEngine;

/// <summary>
/// Fades a control: sets the alpha of the widgets on its object and below it.
/// </summary>
public class AnAlphaController : MonoBehaviour
{
	public void SetAlpha( float Alpha )
	{
		foreach( UIWidget widget in GetComponentsInChildren<UIWidget>() )
			widget.alpha = Alpha;
	}
}
