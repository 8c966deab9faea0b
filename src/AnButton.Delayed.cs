using System.Collections;
using UnityEngine;

public partial class AnButton
{
	/// <summary>
	/// Plays the text's animation, waits until it has ended, then clicks.
	/// </summary>
	IEnumerator DelayedClick()
	{
		TextObject.animation.Play();
		while( TextObject.animation.isPlaying )
			yield return null;
		Click();
	}

	/// <summary>
	/// Plays the AudioSource of the object of that name, where there is one; music too.
	/// </summary>
	public static void playSound( string Name )
	{
		GameObject sound = GameObject.Find( Name );
		if( sound != null )
			sound.GetComponent<AudioSource>().Play();
	}

	void OnMouseDown()
	{
		clicked = true;
	}
}
