/*
 * Checks Master's saved settings: the first-run reset in LoadPrefs, the values it writes on every
 * launch, clamping of camera view and sensitivity, the sound and pause setters, and storing,
 * loading and unlocking aircraft.
 */
using UnityEngine;
using Xunit;

public class MasterTests : SceneTest
{
	[Fact]
	public void LoadPrefsResetsOnTheFirstRunOnlyAndSetsPerLaunchValues()
	{
		PlayerPrefsX.SetString( "Master.Mode", "old" );
		PlayerPrefsX.SetBool( "eurofighter", true );
		AnMenuController controller = MenuScene.Build( "inicioMenu" );
		// The first LoadPrefs clears the saved mode but keeps the eurofighter flag, picks the
		// eurofighter as the aircraft and sends the menu to the start tutorial.
		Master.LoadPrefs();
		Assert.Equal( "", PlayerPrefs.GetString( "Master.Mode" ) );
		Assert.Equal( "eurofighter", PlayerPrefs.GetString( "Master.Aircraft" ) );
		Assert.True( PlayerPrefsX.GetBool( "eurofighter" ) );
		Assert.Equal( "tutorialonstartMenu", controller.ActiveMenu );

		Master.Mode = "chosen";
		Master.Credits = 10;
		// A second LoadPrefs keeps the chosen mode but writes 5000 credits over the 10 just set.
		Master.LoadPrefs();
		Assert.Equal( "chosen", PlayerPrefs.GetString( "Master.Mode" ) );
		Assert.Equal( 5000, PlayerPrefs.GetInt( "Master.Credits" ) );
	}

	[Fact]
	public void CameraViewAndSensitivityAreClamped()
	{
		Master.CameraView = 7;
		// An out-of-range view of 7 falls back to 0 rather than to the nearest limit, while 4 is
		// kept.
		Assert.Equal( 0, PlayerPrefs.GetInt( "Master.CameraView" ) );
		Master.CameraView = 4;
		Assert.Equal( 4, PlayerPrefs.GetInt( "Master.CameraView" ) );
		Master.Sensitivity = 0.05f;
		// Sensitivity is clamped between 0.1 and 1, and ResetPrefs later sets the view back to 3.
		Assert.Equal( 0.1f, PlayerPrefs.GetFloat( "Master.Sensitivity" ) );
		Master.Sensitivity = 1.5f;
		Assert.Equal( 1, PlayerPrefs.GetFloat( "Master.Sensitivity" ) );
		Master.ResetPrefs();
		Assert.Equal( 3, PlayerPrefs.GetInt( "Master.CameraView" ) );
	}

	[Fact]
	public void SoundAndPauseFollowTheirSetters()
	{
		Master.SetSoundOff();
		Assert.Equal( 0, AudioListener.volume );
		Assert.False( PlayerPrefsX.GetBool( "Master.SoundOn" ) );
		Master.SoundOn = true;
		Assert.Equal( 1, AudioListener.volume );

		Master.Paused = false;
		int changes = 0;
		System.EventHandler counter = ( sender, e ) => changes++;
		Master.PausedChanged += counter;
		Master.Paused = true;
		Master.Paused = true;
		Master.Paused = false;
		Master.PausedChanged -= counter;
		// Only real changes raise PausedChanged: false to true and back count, and the repeated
		// true does not.
		Assert.Equal( 2, changes );
	}

	[Fact]
	public void AircraftsAreStoredLoadedAndUnlockedByLevel()
	{
		Master.InitAircrafts();
		Assert.Equal( Master.AircraftsAvailable, Master.Aircrafts );
		Master.Aircrafts.Clear();
		Master.LoadAircrafts();
		Assert.Equal( Master.AircraftsAvailable, Master.Aircrafts );

		// Level 2 unlocks the mig but not the mraap, and afterwards only mraap has a key of its
		// own in PlayerPrefs.
		Master.UnlockLevel( 2 );
		Assert.Equal( 2, Master.LevelReached );
		Assert.True( Master.AircraftsAvailable.Find( item => item.Id == "mig" ).IsAvailable() );
		Assert.False( Master.AircraftsAvailable.Find( item => item.Id == "mraap" ).IsAvailable() );
		Assert.True( PlayerPrefs.HasKey( "mraap" ) && ! PlayerPrefs.HasKey( "mig" ) );
	}
}
