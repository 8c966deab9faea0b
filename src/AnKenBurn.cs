/*
 * Turns its object off on the first frame its animation is not playing.
 */
using UnityEngine;

public class AnKenBurn : MonoBehaviour {

	public AnKenBurn()
		: base()
	{
	}
	
	void Update() {
		if( ! animation.isPlaying )
			gameObject.SetActive( false );
	}
}
