using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts from fresh settings, on a desktop player, with the engine's state reset.
/// </summary>
public abstract class SceneTest
{
	protected const float FrameTime = 1 / 30f;

	protected SceneTest()
	{
		PlayerPrefs.file = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".prefs" );
		Engine.Reset();
		Application.platform = RuntimePlatform.LinuxPlayer;
		AnMenuController.ActiveMenuController = null;
		Master.LevelReached = 15;
		Master.XPeria = XPeria.NONE;
		Master.Market = eMarket.GOOGLE_PLAY;
		Master.Aircrafts.Clear();
		GamePlay.Status = Status.Running;
	}

	protected static void Frames( float seconds )
	{
		for( float time = 0; time < seconds; time += FrameTime )
			Engine.Frame( FrameTime );
	}

	/// <summary>
	/// The example's scene on startMenu, once its first fade has ended.
	/// </summary>
	protected static AnMenuControllerGame_f18 Scene( string startMenu = "inicioMenu", string gameMode = CommonGameModes.SP_CAMPAIGN_FALCON )
	{
		AnMenuControllerGame_f18 controller = MenuScene.Build( startMenu, gameMode );
		Frames( 1 );
		return controller;
	}

	protected static T Find<T>( string name ) where T : Component
	{
		return GameObject.Find( name ).GetComponent<T>();
	}

	/// <summary>
	/// Clicks the named object with the mouse and lets the delayed click and a fade end.
	/// </summary>
	protected static void Click( string name )
	{
		Assert.True( Engine.Click( GameObject.Find( name ) ) );
		Frames( 1.5f );
	}
}
