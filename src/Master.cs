/*
 * Holds the game's global settings and state as static members. Most setters write straight
 * through to PlayerPrefs or PlayerPrefsX under "Master." keys, so assigning a property both sets
 * the value and saves it. LoadPrefs runs first-time setup through ResetPrefs and then applies
 * fixed defaults. The aircraft list is built from the AircraftsAvailable catalogue by
 * LoadAircrafts and InitAircrafts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Master
{
    public static string Product = "Air Navy Fighter Lite";
    public static string ProductName = "Air Navy Fighter";
    public static bool LiteVersion = true;
    public static bool Ads = true;

    public static bool UseRealtimeShadows = false;
    
    //	 Market settings
    public static eMarket Market = eMarket.GOOGLE_PLAY;

    // Game version
    public static string Version = "lite2.0.2";
    public static int ScenarioVersion = 3;

    public static string MenuScene = "S12_5_Airnavyfighter_Menu";
    public static string MenuInGameResourceName = "PausedInGame_AirnavyFighter";

    // Android 
    public static string AdSiteID = "YOUR_AD_UNIT_ID";
    public static string AdInterstitialSiteID = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    public static string LicenceKeyGoogle = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

    // Aircraft selection
    public static string ActiveMenu = "";

    public static eGameState GameState = eGameState.STATE_MENU;

    public static string SelectedSceneName = "";
    public static string SelectedLevelName = "";

    public static GameObject MenuInGame;

    public static XPeria XPeria;

    public static bool Replay = false;

    public static Scenario CurrentScenario = null;
    public static string SearchPublisher = "Example Publisher";

    public static bool RemoteControlled = false;


    /// <summary>
    /// The catalogue that aircraft lookups search by Id; order matters, since the aircraft
    /// selection menus fill button n+1 from entry n.
    /// </summary>
    public static List<AircraftItem> AircraftsAvailable = new List<AircraftItem>(new AircraftItem[] { 
        new AircraftItem( "eurofighter", "EUROFIGHTER", 1, "Wasp17Delta", "Wasp17Delta" ),
        new AircraftItem( "usnavy", "USNAVY", 1, "Fury23Juliett", "Fury23Juliett" ),
        new AircraftItem( "f22", "FIREDART", 1, "Wasp17Delta", "Wasp17Delta" ),
		new AircraftItem( "mig", "MIG-31", 2, "Platoon16_zone4Interceptors2e6e7fF4hornet", "32_Platoon16_zone4Interceptors2e6e7fF4hornet" ),
		new AircraftItem( "mraap", "MRAAP", 3, "S13_Diversions", "32_S13_Diversions" ),
		new AircraftItem( "f14", "FORCETECH F-14", 1, "Platoon15_Awakening10zone2MF", "32_Platoon15_Awakening10zone2MF" ),
        new AircraftItem( "x29", "SPRINT FIREBIRD", 5, "Fury23Juliett", "Fury23Juliett" ),
		new AircraftItem( "mirage2000", "MIRAGE 2000", 4, "Wasp17Delta", "Wasp17Delta" ) } );

    /// <summary>
    /// The player's chosen aircraft, filled from saved ids or from the whole catalogue.
    /// </summary>
    public static List<AircraftItem> Aircrafts = new List<AircraftItem>();

    /// <summary>
    /// Starts at 15; UnlockLevel updates it together with its pref, and menus compare against it to
    /// show filters and modes.
    /// </summary>
    public static int LevelReached = 15;

    public static bool IsXPeria = true;

    public static bool InputKeyboard = true;

    // Platform detection
    public  static bool IsMobile;

    // User status
    public static int StatTodayScore;
    public static string StatLastDate;
    public static int ActualLevelScore;
    public static bool AudioRadioEnabled = false;

    public static bool OriginalAds;

    public static List<string> PurchasedItems;

    /// <summary>
    /// Raised by the Paused setter with a null sender.
    /// </summary>
    public static event System.EventHandler PausedChanged;

    public static void LoadAircrafts()
    {
        // The saved list of ids is read with "," as separator, and each id is looked up in the
        // catalogue.
        string[] selectedAircrafts = PlayerPrefsX.GetStringArray("Master.Aircrafts", ",", 0 );

		for( int p = 0; p < selectedAircrafts.Length; p++ )
        {
			// Entries are appended without clearing Aircrafts, so calling this twice lists each
			// aircraft twice.
			Aircrafts.Add( AircraftsAvailable.Find( aircraft => aircraft.Id == selectedAircrafts[p] ) );
		}
	}

    public static void InitAircrafts()
    {
		List<string> selectedAircrafts = new List<string>();
		// Clearing first makes the list match the catalogue exactly, every aircraft in catalogue
		// order, and the same ids are saved.
		Master.Aircrafts.Clear();
        
        foreach( AircraftItem aircraftItem in AircraftsAvailable )
        {
			selectedAircrafts.Add( aircraftItem.Id );
			Master.Aircrafts.Add( aircraftItem );
		}

		PlayerPrefsX.SetStringArray("Master.Aircrafts",selectedAircrafts.ToArray());
	}


    public static void ResetPrefs()
    {

        string[] PrefixesToBeRemoved = {
                                       "Master.",
                                       "GameRetryLevelIndex",
                                       "GameRetryLevelIndexChecked",
                                       "Qual12:MFP_Ch0",
                                       "Quality0:MFP_Ch0",
                                       "Quality8:MFP_Ch0",
                                       "Quality0:Channel00",
                                       "Quality0:Channel10",
                                       "Quality8:Channel00",
                                       "Quality8:Channel10",
                                       "Quality12:Channel00",
                                       "Quality12:Channel10",
                                       "Statistics.",
									   "Scenario.",
                                       "KeyMapping.",
									   "GameAlreadyInSimulation-",
                                       "FreeAircraftKey.",
                                       "CarrierKey."
                                       }; 

        // Deletion comes first; the setters below then write fresh values back under "Master."
        // keys.
        PlayerPrefsX.DeleteAll(PrefixesToBeRemoved);

        // Defaults after a reset: scenario "1", aircraft "eurofighter", camera view 3, sensitivity
        // 0.5 and an empty mode.
        Master.Scenario = "1";

        Master.Aircraft = "eurofighter";
        Master.CameraView = 3;
        Master.Sensitivity = 0.5f;

        Master.Mode = "";
		
    }

    public static void LoadPrefs()
    {
        // Initialize PlayerPrefs if empty ( Use only in emergency )
        if ( PlayerPrefs.GetString("ApplicationSet","") == "")
        {
            // A missing "ApplicationSet" key reads as "", which marks a first run. Prefs are
            // reset, the key is saved so this runs once, and the active menu controller is sent to
            // the tutorial menu.
            ResetPrefs();
            PlayerPrefs.SetString("ApplicationSet","Yes");
            PlayerPrefs.Save();

            if (AnMenuController.ActiveMenuController != null)
                AnMenuController.ActiveMenuController.ActiveMenu = "tutorialonstartMenu";
        }

        // Runs on every load, after any first-run reset; each call appends to Aircrafts.
        LoadAircrafts();
        

        // Load settings

        ControlModeSimulation = true;

        PlayerPrefs.SetString("AircraftBTCode", "");
        PlayerPrefs.SetString("AircraftBTServer", "");

        Credits = 5000;

        PlayerPrefs.SetInt("Level01Size", 1);
        PlayerPrefs.SetInt("Level01Row0", 0);

        PlayerPrefs.SetString("ServerIP", "");

        PlayerPrefs.SetString("Username", "");

        PlayerPrefs.SetInt("PredefinedPlane", 0);

        Paused = false;

        SoundOn = true;
        AudioListener.volume = 1;




        CurrentScenario = new Scenario();

		
		// GetInt gives 0 for a missing key, so in the lite build a player with no TutorialMsg
		// value is sent to the tutorial menu on each load.
		if (PlayerPrefs.GetInt("TutorialMsg") == 0 && LiteVersion && AnMenuController.ActiveMenuController != null)
			AnMenuController.ActiveMenuController.ActiveMenu = "tutorialonstartMenu";
    }

    /// <summary>
    /// The properties here have only setters, each of which saves the value to prefs.
    /// </summary>
    public static bool ControlModeSimulation
    {
        set {
            controlModeSimulation = value;
            PlayerPrefsX.SetBool("Master.ControlModeSimulation", controlModeSimulation );
        }
    }

    public static int Credits
    {
        set {
            PlayerPrefs.SetInt("Master.Credits", value);
        }
    }

    public static string ServerIP
    {
        set {
            PlayerPrefs.SetString("Master.ServerIP", value);
        }
    }

    public static string Username
    {
        set {
            PlayerPrefs.SetString("Master.Username", value);
        }
    }

    static bool realtimeShadows = false;
    static bool controlModeSimulation;
    static int credits;
    static string serverip;
    static string username;
    static bool paused;
    static bool soundOn;
    static int cameraView;
    static float sensitivity;
    static string aircraft;
    static string scenario;
    static string mode;
    static float musicVolume;
    static bool musicEnabled;
	

    // Game paused?
    public static bool Paused
    {
        set {
            // The event fires only on a real change: setting true twice in a row raises it once.
            bool old = paused;
            
            paused = value;

            if (old != paused)
                OnPausedChanged(new System.EventArgs());
        }
    }



    static void OnPausedChanged(System.EventArgs e)
    {
        if (PausedChanged != null)
            PausedChanged(null, e);
    }

    public static void SetSoundOff()
    {
        PlayerPrefsX.SetBool("Master.SoundOn", false);
        SoundOn = false;
    }

    // Enable sound?
    public static bool SoundOn
    {
        set {


            // When Version equals this literal, sound is forced off whatever is passed.
            if (Version == "1.2" )
                value = false;

            // Volume follows the value, 0 when off and 1 when on; soundOn then ends equal to value
            // and is saved.
            if ( value == false )
            {
                AudioListener.volume = 0;
            }
            else
            { 
                soundOn = true;
                AudioListener.volume = 1;
            }

            soundOn = value;


            PlayerPrefsX.SetBool("Master.SoundOn", soundOn );
        }
    }

    // Default camera view
    public static int CameraView
    {
        set {

			// Out-of-range views fall back to 0: 5 or -1 becomes 0, while 4 stays.
			if( value < 0 || value > 4 )
				value = 0;

            cameraView = value;
            PlayerPrefsX.SetInt("Master.CameraView", cameraView );
        }
    }

    // Stick sensitivity
    public static float Sensitivity
    {
        set {
            // Clamped to 0.1 to 1; for example, 0.05 becomes 0.1 and 1.5 becomes 1. The value is
            // saved but not kept in a field.
            if ( value < 0.1f )
                value = 0.1f;
            else if ( value > 1 )
                value = 1;

            PlayerPrefsX.SetFloat("Master.Sensitivity", value );
        }
    }

    // Selected aircraft
    public static string Aircraft
    {
        set {
            aircraft = value;
            PlayerPrefsX.SetString("Master.Aircraft", aircraft );
        }
    }

    // Selected scenario
    public static string Scenario
    {
        set {
            scenario = value;
            PlayerPrefsX.SetString("Master.Scenario", scenario );
        }
    }

    // Selected mode
    
    public static string Mode
    {
        set {
            mode = value;
            PlayerPrefsX.SetString("Master.Mode", mode );
        }
    }

    public static float MusicVolume
    {
        set {
            musicVolume = value;

            PlayerPrefsX.SetFloat("Master.MusicVolume", value );
        }
    }

    public static void SetMusicVolume()
    {
    }
    
    public static bool MusicEnabled
    {
        set {
            musicEnabled = value;
            PlayerPrefsX.SetBool("Master.MusicEnabled", value );
        }
    }

    public static void UnlockLevel(int Level)
    {
        // The level is saved as a float under "Master.LevelReached".
        PlayerPrefsX.SetFloat("Master.LevelReached", Level);
        Master.LevelReached = Level;
        Debug.Log("UnlockLevel reached:" + Level);

        foreach (AircraftItem item in Master.AircraftsAvailable) { 
            // Every aircraft whose IsAvailable is false gets false saved under its Id.
            if (!item.IsAvailable())
            {
                PlayerPrefsX.SetBool(item.Id, false);  
            }            
        }
    }
}
