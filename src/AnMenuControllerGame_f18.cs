/*
 * Game menu controller that sets up the scene's menu on Start and receives the button messages.
 * Start reads the scene's AnGameMode and points the new-tutorial button at the first mission of
 * that mode. It then shows or hides filters and buttons for the active menu according to
 * Master.LevelReached. The click handlers store selections in Master, which saves them, and start
 * delayed menu clicks or scene loads as coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AnMenuControllerGame_f18 : AnMenuController {

	private static Dictionary<string, int> tutorialFilterBtn = new Dictionary<string, int>
	{
		{"airplaneclick",8},
		{"mission1click",12},
		{"mission2click",16},
		{"mission3click",17},
		{"mission4click",18},
		{"mission5click",19},
		{"mission6click",20},
		{"mission10click",13},
		{"mission11click",14},
	};
		
	/// <summary>
	/// Maps a mission click key to the number of the filter_mission_ object to show; Start's
	/// campaignMenu case reads it.
	/// </summary>
	private static Dictionary<string, int> campaignFilterBtn = new Dictionary<string, int>
	{
		{"airplaneclick",3},
		{"mission1click",4},
		{"mission2click",5},
		{"mission3click",6},
		{"mission4click",7}
	};
	
	private static Dictionary<string, int> scenarioFilterBtn = new Dictionary<string, int>
	{
		{"filter_mission_3",9}, 
		{"filter_mission_4",10}, 
		{"filter_mission_5",11}
	};
	
	private static Dictionary<string, int> campaignFilterSubMenu = new Dictionary<string, int>
	{
		{"filter_mission_1",1},
		{"filter_mission_2",2},
		{"filter_mission_3",3},
		{"filter_mission_4",4},
		{"filter_mission_5",5}
	};

	private static Dictionary<string, int> arcadeFilterSubMenu = new Dictionary<string, int>
	{
		{"press_arcademission_1",1},
		{"press_arcademission_2",2},
		{"press_arcademission_3",3},
		{"press_arcademission_4",4}
	};

	private static Dictionary<string, int> scenarioFilterSubMenu = new Dictionary<string, int>
	{
		{"press_mission_1",1},
		{"press_mission_2",2},
		{"press_mission_3",3},
		{"press_mission_4",4}
	};


	
	public  AnMenuControllerGame_f18()
		: base()
	{
	}
	
	protected override void Start() {
		
		GameObject calibrateimage = GameObject.Find( "CalibrateImage");
		
		// The sprite changes only when simulation control mode is off: one name for XPeria PLAY,
		// another otherwise.
		if( calibrateimage != null &&  ! PlayerPrefsX.GetBool( "Master.ControlModeSimulation" ) )
			calibrateimage.GetComponent<UISprite>().spriteName = Master.XPeria == XPeria.PLAY ? "_cenit" : "_mifinger";
		
		// Refix ping server timeout.
		if( GamePlay.Status == Status.Timeout ) {
			// A game left in the timeout state is restarted and unpaused before the menu is set
			// up.
			GamePlay.Restart();
			Master.Paused = false;
		}

		string gameModeId = FindObjectOfType<AnGameMode> ().id;
		
		// Runs this class's MenuEnable for the menu that is active at start.
		MenuEnable (ActiveMenu);
		
	    GameObject newTutorialButton = GameObject.Find("newTutorialButtonTrigger");

		#region Individual
        // Each matching mode sets ActionParameter on the AnButton of "newTutorialButtonTrigger",
        // which must exist; a mode matching none leaves the button unchanged.
        if (gameModeId == CommonGameModes.SP_TUTORIAL_WASP || gameModeId == CommonGameModes.SP_TUTORIAL_FALCON)
        {
			newTutorialButton.GetComponent<AnButton>().ActionParameter = CommonMissions.TUTORIAL.mission;
        }
        if (gameModeId == CommonGameModes.SP_CAMPAIGN_WASP)
        {
			newTutorialButton.GetComponent<AnButton>().ActionParameter = CommonMissions.WASP1.mission;
        }
        if (gameModeId == CommonGameModes.SP_CAMPAIGN_FALCON)
        {
			newTutorialButton.GetComponent<AnButton>().ActionParameter = CommonMissions.FALCON6.mission;
        }
        if (gameModeId == CommonGameModes.SP_SCENARIO_WASP)
        {
			newTutorialButton.GetComponent<AnButton>().ActionParameter = CommonMissions.SCENARIO_WASP_1.mission;
        }
        if (gameModeId == CommonGameModes.SP_SCENARIO_FALCON)
        {
			newTutorialButton.GetComponent<AnButton>().ActionParameter = CommonMissions.SCENARIO_FALCON_6.mission;
        }
		#endregion
		
		switch ( ActiveMenu )
		{
	  		case "campaignMenu":
				int filtervalue;
				// Hidden filters can't be found again by name, so each is kept once found.
				Dictionary<string, GameObject> filters = new Dictionary<string, GameObject>();
				System.Func<string, GameObject> filter = name => filters.ContainsKey( name ) ? filters[ name ] : filters[ name ] = GameObject.Find( name );
				// Above level 4 all five filters are shown; otherwise all five are hidden and
				// cached.
				if ( Master.LevelReached > 4 )
					for ( int i = 1; i < 6; ++i )
						GameObject.Find("filter_mission_" + i).SetActive(true);
				else
					for ( int i = 1; i < 6; ++i )
						filter("filter_mission_" + i).SetActive(false);
				// Each reached mission shows the filter its key maps to. For example, LevelReached
				// 2 maps mission1click and mission2click to 4 and 5, so filter_mission_4 and
				// filter_mission_5, hidden just above, are found in the cache and shown again.
				for ( int i = 1; i < Master.LevelReached + 1; ++i )
					if ( campaignFilterBtn.TryGetValue("mission" + i + "click", out filtervalue) && filtervalue > 0 )
						filter("filter_mission_" + filtervalue).SetActive(true);
		  		break;

            case "scenarioMenu":
                // Up to level 15 the filter menu is shown, and above level 8 filters 3 to 5 are
                // shown as well; for example, level 10 shows both.
                if (Master.LevelReached <= 15)
                {                    
                   GameObject.Find("FilterMenu").SetActive(true);
                   if(Master.LevelReached > 8)
                        for (int i = 3; i <= 5; ++i)
                            GameObject.Find("filter_mission_" + i).SetActive(true);
                }
                break;
            
	  		case "gamemodeMenu":
                // The first game mode button needs level 2 and the third needs level 8.
                GameObject.Find("gamemode1button").SetActive(Master.LevelReached >= 2);
                GameObject.Find("gamemode3button").SetActive(Master.LevelReached >= 8);
                //Filters only in campaign default scenario is the first one.
                if( PlayerPrefsX.GetString( "Master.Scenario" ) == "campaign" ) {
					if( Master.LevelReached > 4  )
						for( int i = 1; i < 6; ++i )
							GameObject.Find("filter_mission_" + i).SetActive(true);
				}
				break;
	  		
	  		// New Game Menu: New game button
			case "playmodeMenu":
				GameObject.FindObjectOfType<MainMenuController>().UpdateQuickMenu();
				break;
				
			case "campaignmissionsMenu":
				GameObject.FindObjectOfType<CampaignMenuController>().UpdateCampaignMenu();
				break;
				
			case "campaignplayMenu":
				GameObject.FindObjectOfType<CampaignMenuController>().UpdateCampaignDescription( Master.SelectedLevelName );
				break;
			case "arcadeplayMenu":
				GameObject.FindObjectOfType<ArcadeMenuController>().UpdateArcadeMenu();
				break;
			case "scenariomissionsMenu":
				GameObject.FindObjectOfType<ScenarioMenuController>().UpdateScenarioMenu();
				break;
				
			case "scenarioplayMenu":
				GameObject.FindObjectOfType<ScenarioMenuController>().UpdateScenarioDescription( Master.SelectedLevelName );
				break;
	
			case "multiplayerModeMenu":
                // The start button is hidden when the selected level is
                // CommonMissions.MULTIPLAYERPVE6VS1.
                GameObject.Find("multiplayerModeStart").SetActive(Master.SelectedLevelName != CommonMissions.MULTIPLAYERPVE6VS1.mission);
			break;
			case "pauseMenu":
				// Showing the pause menu also pauses the game through Master.Paused, which raises
				// PausedChanged on a change.
				Master.Paused = true;
			break;
			case "singleplayerselectaircraftMenu":
				for( int i = 0; i < Master.AircraftsAvailable.Count; ++i ) {
					// Button names come from the list position: entry 0 updates "aircraft01button"
					// and entry 7 updates "aircraft08button".
					GameObject.FindObjectOfType<AircraftInfoController_f18>().GetControl("aircraft0"+(1+i)+"button").UpdateTexture = Master.AircraftsAvailable[i].GetImage();
				}
			break;
			

			case "multiplayerselectaircraftMenu":
				for( int i = 0; i < Master.AircraftsAvailable.Count; ++i ) {
					GameObject.FindObjectOfType<AircraftInfoController_f18>().GetControl("aircraft0"+(1+i)+"button").UpdateTexture = Master.AircraftsAvailable[i].GetImage();
				}
			break;
			
			
		}
	}
	

	
	private void restorePurchasesClick() { StartCoroutine(delayedClickMenu("UnlockItems") ); }
	private void airplaneinfoBackClick() { StartCoroutine(delayedClickMenu("airplaneinfoBack") ); }
	private void serverClick() { StartCoroutine(delayedClickMenu("setupserverMenu") ); }
	private void stopServerClick() { StartCoroutine(delayedClickMenu("notifyStopServer") ); }
	private void tutorialonstartClick() { StartCoroutine(delayedClickMenu("tutorialonstart") ); }
	private void clientClick() { StartCoroutine(delayedClickMenu("ipconnectMenu") ); }
	private void clientipClick() { StartCoroutine(delayedClickMenu("clientipNext") ); }
	private void resetClick() { StartCoroutine(delayedClickMenu("CommunityReset", "resetPopup") ); }
	private void calibrateClick() { StartCoroutine(delayedClickMenu("CommunityCalbrate", "calibrate") ); }
	private void ipconnectbackClick() { StartCoroutine(delayedClickMenu("ipconnectMenuBack") ); }
	private void namebackClick() { StartCoroutine(delayedClickMenu("seteuplayernameMenu") ); }
	private void setupandroid_backClick() { StartCoroutine(delayedClickMenu("setupandroid_back") ); }
	private void resetNameClick() { StartCoroutine(delayedClickMenu("nameplayerReset") ); }
	private void resetipconnectClick() { StartCoroutine(delayedClickMenu("ipconnectReset") ); }
	private void selectAircraftClick() { playMusic("Music"); loadMenu("selectAircraftMenu"); }
	private void selectScenarioClick() { loadMenu("scenarioMenu"); }
	private void selectModeClick() { loadMenu("modeMenu"); }
	private void selectSettingsClick() { loadMenu("optionsMenu"); }

	/// <summary>
	/// The setter saves the choice to PlayerPrefsX; focus then moves to the next control of the
	/// active controller.
	/// </summary>
	private void aircraftClick(string Value) { Master.Aircraft = Value; ActiveMenuController.NextButtonFocus(); }

	private void gamemodeClick(string Value) { Master.Mode = Value; ActiveMenuController.NextButtonFocus(); }
	
	//	Story Mode

    #region SP
	private void MenuStart( string Menu )
	{
		// Opening the play mode menu resets the scenario to arcade, which MenuEnable reads back
		// from prefs.
		if( Menu == "playmodeMenu" )
			Master.Scenario = "arcade";
	}

	private void MenuEnable( string Menu )
	{
		switch ( Menu )
		{
	  		case "playmodeMenu":
				// Exactly one of ArcadeMenu and MissionMenu stays active, chosen by the saved
				// scenario; both must be active to be found.
				GameObject.Find("ArcadeMenu").SetActive( PlayerPrefsX.GetString( "Master.Scenario" ) == "arcade" );
				GameObject.Find("MissionMenu").SetActive( PlayerPrefsX.GetString( "Master.Scenario" ) != "arcade" );
				
				// Campaign pages restart at 1, and every rank star in CampaignRankPanel is hidden
				// and set to a free aspect ratio.
				CampaignMenuController.currentPage = 1;
				
				foreach( UITexture star in GameObject.Find( "CampaignRankPanel" ).GetComponentsInChildren<UITexture>() )
				{
					star.keepAspectRatio = UITexture.AspectRatioMode.Free;
					star.enabled = false;
				}
		  		break;
		}
	}
	
	private void achievementsClick() {
		Debug.Log("Achievements");
		// Calls the AnMarketLinkButton on this same object, which opens the URL for Master.Market.
		this.GetComponent<AnMarketLinkButton>().Click();
    }
	private void leaderboardClick() {
		Debug.Log("Leaderboard");
		this.GetComponentInChildren<MainMenuController>().loadLeaderboard();
	}
	
	private void playRandomClick( string Level ) {
    	// Mode is set only for the first campaign or scenario mission; other levels keep the
    	// current Master.Mode.
    	if (Level.Equals(CommonMissions.FALCON1.mission))
        	Master.Mode = CommonGameModes.SP_CAMPAIGN_FALCON;
    	if (Level.Equals(CommonMissions.SCENARIO_FALCON_1.mission))
        	Master.Mode = CommonGameModes.SP_SCENARIO_FALCON;
    	// Level names have each '#' turned into '_' before the scene load; for example, "a#1"
    	// becomes "a_1".
    	PlaySceneLevel("SingleplayerController", Level.Replace( '#', '_' ) );
    }
	
	public void newplayClick() { 
		
		// Records the mode of the scene's AnGameMode before the delayed start, then clears the
		// replay and retry-check flags.
		GamePlay.CurrentGameMode = GameObject.FindObjectOfType<AnGameMode>().id;
		
        StartCoroutine(delayedClickMenu("PlayStart", "loadingMenu"));
		
		PlayerPrefs.SetInt( "GamePlay.Replay", 0 );
		PlayerPrefs.SetInt("GameRetryLevelIndexChecked", 0);
    }
	
	private void playClick( string Level ) {
    	
		
		GamePlay.CurrentGameMode = GameObject.FindObjectOfType<AnGameMode>().id;
    	
		// The checks are independent, so a level matching none leaves Master.Mode unchanged.
		if (Level.Equals("tutorial"))
        	Master.Mode = CommonGameModes.SP_TUTORIAL_FALCON;
    	if (Level.Equals(CommonMissions.FALCON1.mission))
        	Master.Mode = CommonGameModes.SP_CAMPAIGN_FALCON;
    	if (Level.Equals(CommonMissions.SCENARIO_FALCON_1.mission))
        	Master.Mode = CommonGameModes.SP_SCENARIO_FALCON;
    	PlaySceneLevel("SingleplayerController", Level.Replace( '#', '_' ) );
    }
	
  	//	Story Mode Train
  	private void play1Click( string Level ) { 
		GamePlay.CurrentGameMode = GameObject.FindObjectOfType<AnGameMode>().id;
    	// Same routing as playClick, but for the WASP modes and with the first arcade mission
    	// added.
    	if (Level.Equals(CommonMissions.TUTORIAL.mission))
        	Master.Mode = CommonGameModes.SP_TUTORIAL_WASP;
    	if (Level.Equals(CommonMissions.WASP1.mission))
        	Master.Mode = CommonGameModes.SP_CAMPAIGN_WASP;
    	if (Level.Equals(CommonMissions.SCENARIO_WASP_1.mission))
        	Master.Mode = CommonGameModes.SP_SCENARIO_WASP;
		if (Level.Equals("arcade_missions_1"))
        	Master.Mode = CommonGameModes.SP_ARCADE_WASP;
    	PlaySceneLevel("SingleplayerController", Level.Replace( '#', '_' ) );  	
	}
  
	private void play2Click( string Level )
	{
		// Level is ignored: this always plays CommonMissions.MULTIPLAYERPVE6VS1 in the
		// MultiplayerController scene.
		Master.Mode = "Maya6vs6";
		PlaySceneLevel("MultiplayerController", CommonMissions.MULTIPLAYERPVE6VS1.mission );
	}
	
    private void PlaySceneLevel( string Scene, string Level )
    {
        // The load runs as the PlaySceneLevelForServer coroutine, so it can carry on over later
        // frames.
        StartCoroutine(PlaySceneLevelForServer(Scene, Level));
    }
  
    #endregion



}
