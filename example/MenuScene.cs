/*
 * Builds the menu scene in code: a root object that carries the menu controller, one child per
 * name in Menus with only the start menu active, the buttons of each menu, and loose top-level
 * objects that the controller's Start finds by name. Every button targets the root, so the
 * controllers added to the root near the end receive the buttons' messages. Build must run before
 * Button, Control and AircraftBox are used, because Button reads the root that Build sets. Each
 * Build resets the engine first, so it replaces any earlier scene.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds what the menu scene holds, as Unity would load it: the game's menu controller with its
/// menus, and the objects that its Start looks up by name.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// The order matters: it is the order of the controller's GoMenus, and every name except
	/// inicioMenu gets a back button at the end of Build, with tab order 100 and its own menu's
	/// name as the REMOVE_MENU parameter.
	/// </summary>
	public static readonly string[] Menus = {
		"inicioMenu", "tutorialonstartMenu", "optionsMenu", "nameMenu", "campaignMenu", "scenarioMenu",
		"gamemodeMenu", "modeMenu", "playmodeMenu", "campaignmissionsMenu", "campaignplayMenu",
		"arcadeplayMenu", "scenariomissionsMenu", "scenarioplayMenu", "multiplayerModeMenu", "pauseMenu",
		"selectAircraftMenu", "singleplayerselectaircraftMenu", "multiplayerselectaircraftMenu",
		"loadingMenu", "resetPopup", "calibrate" };

	/// <summary>
	/// Set by each Build and read by Button as every button's Target, so it always points at the
	/// latest scene's root.
	/// </summary>
	static GameObject root;

	/// <summary>
	/// Loads the scene anew, with startMenu as the controller's ActiveMenu.
	/// </summary>
	public static AnMenuControllerGame_f18 Build( string startMenu, string gameMode = CommonGameModes.SP_CAMPAIGN_FALCON )
	{
		// Clears whatever an earlier Build or test created, before any object of this scene
		// exists.
		Engine.Reset();
		// The scene's objects wake together once it is built.
		root = new GameObject( "MenuController" );
		root.SetActive( false );
		root.AddComponent<AudioSource>();
		AnMenuControllerGame_f18 controller = root.AddComponent<AnMenuControllerGame_f18>();
		// If startMenu is not one of Menus, the loop below activates no menu, though ActiveMenu
		// still names it.
		controller.ActiveMenu = startMenu;
		controller.GoMenus = new List<GameObject>();
		controller.MessageTarget = new GameObject( "MessageTarget" );
		controller.Header = new GameObject( "Header" );
		controller.Header.AddComponent<UISprite>();
		root.AddComponent<AnAlphaController>();
		// Disabled, so that Return does not click it, and out of the menus' tab order.
		AnMarketLinkButton achievements = Market( root.AddComponent<AnMarketLinkButton>(), "achievements" );
		achievements.enabled = false;
		achievements.TabOrder = -1;

		// Start looks these up by name while the start menu is hidden for its fade, so they stand
		// outside the menus.
		new GameObject( "CalibrateImage" ).AddComponent<UISprite>();
		foreach( string name in new[] { "FilterMenu", "gamemode1button", "gamemode3button", "multiplayerModeStart", "ArcadeMenu", "MissionMenu" } )
			new GameObject( name );
		// Seven filter objects, from filter_mission_1 to filter_mission_7.
		for( int i = 1; i <= 7; ++i )
			new GameObject( "filter_mission_" + i );
		GameObject rankPanel = new GameObject( "CampaignRankPanel" );
		// Three stars, each a child of the rank panel with a UITexture.
		for( int i = 1; i <= 3; ++i )
			Child( rankPanel, "star" + i ).AddComponent<UITexture>();
		new GameObject( "Music" ).AddComponent<AudioSource>();
		new GameObject( "ClickSound" ).AddComponent<AudioSource>();
		// Carries the gameMode argument, so the second parameter of Build chooses the mode the
		// scene starts in.
		new GameObject( "GameMode" ).AddComponent<AnGameMode>().id = gameMode;
		// Its mission is set by Start; disabled, so that Return does not click it.
		Button( null, "newTutorialButtonTrigger", 0, eAnButtonAction.CLICKED, "play1Click", "" ).enabled = false;

		Dictionary<string, GameObject> menus = new Dictionary<string, GameObject>();
		foreach( string name in Menus )
		{
			GameObject menu = Child( root, name );
			// Only the start menu starts active; the others stay hidden until the controller shows
			// them.
			menu.SetActive( name == startMenu );
			menu.AddComponent<AnMenu>().HeaderSpriteName = name + "Header";
			// Each menu's texture gets bounds of 1280 by 720, centred on the origin.
			menu.AddComponent<UITexture>().localBounds = new Bounds( new Vector3( 0, 0, 0 ), new Vector3( 1280, 720, 0 ) );
			// GoMenus follows the order of Menus, and the dictionary lets the code below reach
			// each menu by name.
			controller.GoMenus.Add( menu );
			menus[ name ] = menu;
		}

		GameObject main = menus[ "inicioMenu" ];
		// The main menu has tab orders 1 to 10. The campaign button fades to its menu, playmode
		// moves with LEFT_MOVE, and the others keep their default effect.
		Button( main, "campaign", 1, eAnButtonAction.LOAD_MENU, null, "campaignMenu" ).MenuEffect = eMenuEffect.FADE;
		Button( main, "options", 2, eAnButtonAction.ADD_MENU, null, "optionsMenu" );
		Button( main, "name", 3, eAnButtonAction.ADD_MENU, null, "nameMenu" );
		Button( main, "playmode", 4, eAnButtonAction.LOAD_MENU, null, "playmodeMenu" ).MenuEffect = eMenuEffect.LEFT_MOVE;
		Button( main, "gamemode", 5, eAnButtonAction.LOAD_MENU, null, "gamemodeMenu" );
		Button( main, "aircraft", 6, eAnButtonAction.CLICKED, "selectAircraftClick", "" );
		// Its parameter is the first Falcon mission, which the play handler turns into a level
		// name.
		Button( main, "play", 7, eAnButtonAction.CLICKED, "playClick", CommonMissions.FALCON1.mission );
		Button( main, "leaderboard", 8, eAnButtonAction.CLICKED, "leaderboardClick", "" );
		Button( main, "achievements", 9, eAnButtonAction.CLICKED, "achievementsClick", "" );
		// "rate" is a market link rather than an AnButton. It is built through Control, so it
		// still gets the same collider, texture and text object.
		Market( Control<AnMarketLinkButton>( main, "rate", 10 ), "rate" );

		GameObject options = menus[ "optionsMenu" ];
		AnButtonSound sound = Control<AnButtonSound>( options, "sound", 1 );
		sound.Action = eAnButtonAction.PLAYSOUND;
		// The parameter names the top-level ClickSound object created above.
		sound.ActionParameter = "ClickSound";
		Button( options, "reset", 2, eAnButtonAction.CLICKED, "resetClick", "" );
		Button( options, "pause", 3, eAnButtonAction.PAUSE, null, "" );

		GameObject letters = Child( menus[ "nameMenu" ], "letters" );
		letters.AddComponent<AnLetterBoxController>();
		// Four letter boxes with tab orders 1 to 4, each starting at "A" with its up and down
		// arrows hidden.
		for( int i = 1; i <= 4; ++i )
		{
			AnLetterBox letterBox = Control<AnLetterBox>( letters, "letter" + i, i );
			letterBox.gameObject.AddComponent<AnTextBox>();
			letterBox.Text = "A";
			( letterBox.UpGO = Child( letterBox.gameObject, "up" ) ).SetActive( false );
			( letterBox.DownGO = Child( letterBox.gameObject, "down" ) ).SetActive( false );
		}

		Button( menus[ "gamemodeMenu" ], "wasp", 1, eAnButtonAction.CLICKED, "gamemodeClick", CommonGameModes.SP_CAMPAIGN_WASP );
		Button( menus[ "gamemodeMenu" ], "falcon", 2, eAnButtonAction.CLICKED, "gamemodeClick", CommonGameModes.SP_CAMPAIGN_FALCON );
		AnButton newGame = Button( menus[ "playmodeMenu" ], "newplay", 1, eAnButtonAction.CLICKED, "newplayClick", "" );
		Button( menus[ "multiplayerModeMenu" ], "play2", 1, eAnButtonAction.CLICKED, "play2Click", "" );
		Button( menus[ "arcadeplayMenu" ], "arcade1", 1, eAnButtonAction.CLICKED, "play1Click", "arcade_missions_1" );
		// openFrom[i - 1] is the level from which mission i and scenario i open. With LevelReached
		// 5, mission1 and mission2 are open, and mission3, which needs level 10, is not.
		int[] openFrom = { 1, 5, 10, 20 };
		for( int i = 1; i <= 4; ++i )
		{
			Button( menus[ "campaignmissionsMenu" ], "mission" + i, i, eAnButtonAction.CLICKED, "playClick", "falcon#" + i ).EnabledFromLevel = openFrom[ i - 1 ];
			Button( menus[ "scenariomissionsMenu" ], "scenario" + i, i, eAnButtonAction.CLICKED, "playRandomClick", "scenario_falcon#" + i ).EnabledFromLevel = openFrom[ i - 1 ];
		}
		// Each available aircraft gets a button in both aircraft menus, numbered from one. The
		// first aircraft gives aircraft01button with tab order 1 and its id as the click
		// parameter, plus a box with the same tab order in selectAircraftMenu.
		for( int i = 0; i < Master.AircraftsAvailable.Count; ++i )
		{
			string id = Master.AircraftsAvailable[ i ].Id;
			foreach( string name in new[] { "singleplayerselectaircraftMenu", "multiplayerselectaircraftMenu" } )
				Button( menus[ name ], "aircraft0" + ( i + 1 ) + "button", i + 1, eAnButtonAction.CLICKED, "aircraftClick", id );
			AircraftBox( menus[ "selectAircraftMenu" ], id, i + 1 );
		}
		// The literal id "null" is a buy placeholder.
		AircraftBox( menus[ "selectAircraftMenu" ], "null", 9 );

		// Last, so that the order of the objects matches TabOrder.
		foreach( string name in Menus )
			if( name != "inicioMenu" )
				Button( menus[ name ], "back", 100, eAnButtonAction.REMOVE_MENU, null, name );

		// The controllers go on the root because every button's Target is the root. Each one is
		// handed the menu or label it fills, and the main menu controller gets the newplay button.
		root.AddComponent<MainMenuController>().NewGameButton = newGame;
		CampaignMenuController campaign = root.AddComponent<CampaignMenuController>();
		campaign.MissionsMenu = menus[ "campaignmissionsMenu" ];
		campaign.Description = Child( menus[ "campaignplayMenu" ], "description" ).AddComponent<UILabel>();
		root.AddComponent<ArcadeMenuController>().MissionsMenu = menus[ "arcadeplayMenu" ];
		ScenarioMenuController scenario = root.AddComponent<ScenarioMenuController>();
		scenario.MissionsMenu = menus[ "scenariomissionsMenu" ];
		scenario.Description = Child( menus[ "scenarioplayMenu" ], "description" ).AddComponent<UILabel>();
		root.AddComponent<AircraftInfoController_f18>();

		root.SetActive( true );
		return controller;
	}

	/// <summary>
	/// Creates a named object under parent. A null parent leaves the object at the top level, as
	/// with the tutorial trigger.
	/// </summary>
	static GameObject Child( GameObject parent, string name )
	{
		GameObject child = new GameObject( name );
		if( parent != null )
			child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A control with its collider, texture, alpha and a text object that holds its label and
	/// click animation.
	/// </summary>
	static T Control<T>( GameObject parent, string name, int tabOrder ) where T : AnTextureControl
	{
		GameObject gameObject = Child( parent, name );
		gameObject.AddComponent<BoxCollider>();
		gameObject.AddComponent<UITexture>();
		gameObject.AddComponent<AnAlphaController>();
		// The text child is named after the control plus "Text", so the campaign button's label
		// object is campaignText.
		GameObject text = Child( gameObject, name + "Text" );
		text.AddComponent<UILabel>();
		text.AddComponent<Animation>();
		T control = gameObject.AddComponent<T>();
		// When the parent chain ends at the inactive root, these fields are set before the control
		// wakes.
		control.TabOrder = tabOrder;
		control.TextObject = text;
		control.Text = name;
		return control;
	}

	static AnButton Button( GameObject parent, string name, int tabOrder, eAnButtonAction action, string message, string parameter )
	{
		// Every button's Target is the shared root set by Build. Message stays null for actions
		// other than CLICKED.
		AnButton button = Control<AnButton>( parent, name, tabOrder );
		button.Action = action;
		button.Target = root;
		button.Message = message;
		button.ActionParameter = parameter;
		return button;
	}

	static void AircraftBox( GameObject menu, string id, int tabOrder )
	{
		// The box is an ordinary clicking button named id plus "box", such as eurofighterbox or
		// nullbox, with an AircraftItemControl added. The two named textures are the ones it
		// chooses between, so tests can tell which one it shows.
		AircraftItemControl box = Button( menu, id + "box", tabOrder, eAnButtonAction.CLICKED, "aircraftClick", id ).gameObject.AddComponent<AircraftItemControl>();
		box.AircraftItemID = id;
		box.BoxAvailable = new Texture { name = "BoxAvailable" };
		box.BoxBuy = new Texture { name = "BoxBuy" };
	}

	static AnMarketLinkButton Market( AnMarketLinkButton button, string page )
	{
		// Each store link is that store's base address followed by page, so the same helper serves
		// both the rate and the achievements buttons.
		button.URLApple = "https://apple.store.example/" + page;
		button.URLGoogle = "https://google.store.example/" + page;
		button.URLAmazon = "https://amazon.store.example/" + page;
		button.URLSamsung = "https://samsung.store.example/" + page;
		button.URLMac = "https://mac.store.example/" + page;
		button.URLWin = "https://win.store.example/" + page;
		return button;
	}
}
