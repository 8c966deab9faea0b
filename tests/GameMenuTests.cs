/*
 * Checks the game menu handlers in the built scene: what Start sets up from saved state, mode and
 * level, and what the click handlers change in preferences, the loaded scene, the focus and the
 * menus. Several tests set static state before building, because Start reads it when the scene
 * starts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameMenuTests : SceneTest
{
	/// <summary>
	/// Stands for the game's object that the menus send their messages to.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		/// <summary>
		/// Static so the test can read it. It outlives a single test, so it is cleared before use.
		/// </summary>
		public static List<string> Received = new List<string>();
		/// <summary>
		/// Private and reached only by its name, as a message sent by the menus.
		/// </summary>
		void CommunityReset() { Received.Add( "CommunityReset" ); }
	}

	[Fact]
	public void StartSetsTheTutorialMissionAndRestartsAfterATimeout()
	{
		GamePlay.Status = Status.Timeout;
		Master.Paused = true;
		// Counts PausedChanged events raised while the scene starts. The game was paused
		// beforehand, so exactly one event means Start unpaused once.
		int pausedChanges = 0;
		System.EventHandler counter = ( sender, e ) => pausedChanges++;
		Master.PausedChanged += counter;
		Scene( "inicioMenu", CommonGameModes.SP_SCENARIO_WASP );
		Master.PausedChanged -= counter;

		// The scenario Wasp mode gives the tutorial trigger the first scenario Wasp mission.
		Assert.Equal( CommonMissions.SCENARIO_WASP_1.mission, GameObject.Find( "newTutorialButtonTrigger" ).GetComponent<AnButton>().ActionParameter );
		Assert.Equal( Status.Running, GamePlay.Status );
		Assert.Equal( 1, pausedChanges );
		Assert.Equal( "_mifinger", Find<UISprite>( "CalibrateImage" ).spriteName );
	}

	[Fact]
	public void CampaignMenuShowsOnlyTheUnlockedFiltersAtLowLevels()
	{
		Master.LevelReached = 2;
		MenuScene.Build( "campaignMenu" );
		// Gathered before any frame runs, because GameObject.Find does not return objects once
		// they are inactive.
		GameObject[] filters = Enumerable.Range( 1, 7 ).Select( i => GameObject.Find( "filter_mission_" + i ) ).ToArray();
		Frames( 1 );
		// At level 2, after one second, the first three filters are hidden and the last four stay
		// shown.
		Assert.Equal( new[] { false, false, false, true, true, true, true }, filters.Select( filter => filter.activeSelf ) );
	}

	[Fact]
	public void StartSetsUpThePlaymodeAndAircraftMenus()
	{
		// The saved scenario "arcade" leaves ArcadeMenu shown and MissionMenu no longer findable.
		PlayerPrefsX.SetString( "Master.Scenario", "arcade" );
		Master.SelectedLevelName = "falcon_2";
		CampaignMenuController.currentPage = 3;
		Scene( "playmodeMenu" );
		Assert.True( GameObject.Find( "ArcadeMenu" ).activeSelf );
		Assert.Null( GameObject.Find( "MissionMenu" ) );
		// The campaign page, left at 3, is reset to the first page.
		Assert.Equal( 1, CampaignMenuController.currentPage );
		Assert.All( GameObject.Find( "CampaignRankPanel" ).GetComponentsInChildren<UITexture>(), star => Assert.False( star.enabled || star.keepAspectRatio != UITexture.AspectRatioMode.Free ) );
		Assert.Equal( "falcon_2", Find<AnButton>( "newplay" ).Text );

		// Building again starts a new scene with the single-player aircraft menu shown, where the
		// fourth aircraft's button carries that aircraft's texture.
		Scene( "singleplayerselectaircraftMenu" );
		Assert.Equal( "Platoon16_zone4Interceptors2e6e7fF4hornet", Find<AnButton>( "aircraft04button" ).Texture.name );
	}

	[Fact]
	public void CampaignMissionsShowUpToTheLevelReached()
	{
		Master.LevelReached = 5;
		Scene( "campaignmissionsMenu" );
		Assert.NotNull( GameObject.Find( "mission2" ) );
		// mission3 opens only at level 10, so at level 5 it is not found.
		Assert.Null( GameObject.Find( "mission3" ) );
	}

	[Fact]
	public void PlayHandlerSetsTheModeAndLoadsTheLevelsScene()
	{
		Scene();
		Click( "play" );
		Assert.Equal( CommonGameModes.SP_CAMPAIGN_FALCON, PlayerPrefs.GetString( "Master.Mode" ) );
		// The play button's first Falcon mission becomes the level falcon_1.
		Assert.Equal( "falcon_1", Master.SelectedLevelName );
		Assert.Equal( "SingleplayerController", Application.loadedLevelName );
	}

	[Fact]
	public void AircraftClickPersistsTheChoiceAndMovesTheFocus()
	{
		AnMenuControllerGame_f18 controller = Scene( "singleplayerselectaircraftMenu" );
		Click( "aircraft01button" );
		Assert.Equal( "eurofighter", PlayerPrefs.GetString( "Master.Aircraft" ) );
		// Focus moves on to the next aircraft button, aircraft02button.
		Assert.Equal( "aircraft02button", controller.CurrentControl.name );
	}

	[Fact]
	public void DelayedHandlerReachesTheMessageTargetThenLoadsItsMenu()
	{
		AnMenuControllerGame_f18 controller = Scene( "optionsMenu" );
		// Added after the scene is built, so only the reset click can reach it.
		controller.MessageTarget.AddComponent<Receiver>();
		Receiver.Received.Clear();
		Click( "reset" );
		// The message reaches the target first, and the popup is loaded after it.
		Assert.Equal( new[] { "CommunityReset" }, Receiver.Received );
		Assert.Equal( "resetPopup", controller.ActiveMenu );
	}

	[Fact]
	public void SelectAircraftPlaysMusicAndLoadsItsMenu()
	{
		AnMenuControllerGame_f18 controller = Scene();
		Click( "aircraft" );
		Assert.True( Find<AudioSource>( "Music" ).isPlaying );
		Assert.Equal( "selectAircraftMenu", controller.ActiveMenu );
	}

	[Fact]
	public void AchievementsOpenTheMarketAndLeaderboardShows()
	{
		Scene();
		Social.leaderboardUIShown = false;
		Click( "achievements" );
		// The market is not set in this test, and the Google link is the one expected.
		Assert.Equal( "https://google.store.example/achievements", Application.openedURL );
		Click( "leaderboard" );
		Assert.True( Social.leaderboardUIShown );
	}
}
