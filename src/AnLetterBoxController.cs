/*
 * Spreads a string over its child letter boxes, one upper-case character each.
 */
using UnityEngine;

public class AnLetterBoxController : MonoBehaviour {

	public AnLetterBoxController()
		: base()
	{
	}
	
	public void SetText( string Text ) {
		AnLetterBox[] letterBoxes = GetComponentsInChildren<AnLetterBox>();
		
		char[] letters = Text.ToUpper().ToCharArray();
		
		for( int n = 0; n < letterBoxes.Length; n++ ) {
			// Missing or disallowed characters become "A"; for example, "ab?" over four boxes
			// gives A, B, A, A.
			if( n >= letters.Length || letterBoxes[n].AllowedChars.IndexOf( letters[n] ) == -1 )
				letterBoxes[n].Text = "A";
			else
				letterBoxes[n].Text = letters[n].ToString();
				
		}
	}
}
