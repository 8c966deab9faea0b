/*
 * A one-character picker. While it is focused, the arrow keys or upClick and downClick step
 * through AllowedChars, and each change is passed to the parent AnLetterBoxController.
 */
using UnityEngine;

public class AnLetterBox : AnTextureControl {

	public GameObject UpGO;
	public GameObject DownGO;

	public string AllowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789" ;

	/// <summary>
	/// Starts at 0 whatever Text holds, so the first upClick gives "B"; the bounds checks keep it
	/// inside AllowedChars.
	/// </summary>
	int index = 0;

	public AnLetterBox()
		: base()
	{
	}
	
	public override void GotFocus() {
		base.GotFocus();
		
		UpGO.SetActive( true );
		DownGO.SetActive( true );
	}

	public override void LostFocus()
	{
		base.LostFocus();
		UpGO.SetActive( false );
		DownGO.SetActive( false );
	}

	public void SetLetter( string Letter )
	{
		Text = Letter;

		AnLetterBoxController parent = transform.parent.gameObject.GetComponent<AnLetterBoxController>();
		
		if( parent != null )
			parent.SetText( RootMenu.GetComponent<AnMenuController>().CurrentControl.transform.GetComponent<AnTextBox>().Text );
	}

	public void downClick() {
		if( index > 0 )
			SetLetter( AllowedChars[ --index ].ToString() );
	}

	public void upClick() {
		if( index < AllowedChars.Length - 1 )
			SetLetter( AllowedChars[ ++index ].ToString() );
	}

	protected virtual void Update() {
		if( ! Focused )
			return;
		
		if( Input.anyKeyDown )
		{
			if( Input.GetKeyDown( KeyCode.DownArrow ) ) {
				downClick();
			} else if( Input.GetKeyDown( KeyCode.UpArrow ) ) {
				upClick();
			}
		}
	}
}
