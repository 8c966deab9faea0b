using UnityEngine;

/// <summary>
/// The text that a row of letter boxes spells: the letters of the AnLetterBoxes under this
/// object's parent, in order.
/// </summary>
public class AnTextBox : MonoBehaviour
{
	public string Text
	{
		get
		{
			string text = "";
			foreach( AnLetterBox letterBox in transform.parent.GetComponentsInChildren<AnLetterBox>() )
				text += letterBox.Text;
			return text;
		}
	}
}
