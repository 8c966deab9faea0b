using System.Collections;
using UnityEngine;

public partial class AnMenuControllerGame_f18
{
	IEnumerator delayedClickMenu( string Message )
	{
		return delayedClickMenu( Message, null );
	}

	/// <summary>
	/// After a short delay, sends Message to MessageTarget, then loads Menu where one is given.
	/// </summary>
	IEnumerator delayedClickMenu( string Message, string Menu )
	{
		yield return new WaitForSeconds( .5f );
		MessageTarget.SendMessage( Message );
		if( Menu != null )
			loadMenu( Menu );
	}

	void loadMenu( string Menu )
	{
		MenuStart( Menu );
		LoadFadeMenu( Menu );
	}

	void playMusic( string Name )
	{
		AnButton.playSound( Name );
	}

	/// <summary>
	/// Keeps the scene and level in Master, then loads the scene on the next frame.
	/// </summary>
	IEnumerator PlaySceneLevelForServer( string Scene, string Level )
	{
		Master.SelectedSceneName = Scene;
		Master.SelectedLevelName = Level;
		yield return null;
		Application.LoadLevel( Scene );
	}
}
