/*
 * Defines the actions a menu button can run and the button that runs them. Click picks the
 * parameter for the running platform. It then uses it on the AnMenuController found on RootMenu,
 * sends it to Target by message, or pauses, plays a sound or opens a URL. Update decides when a
 * click happens: after AutoTimeout runs out, once at start when StartChecked is set, or when the
 * button is clicked or Return is held. In each case it starts the DelayedClick coroutine.
 */
using UnityEngine;

public enum eAnButtonAction
{
	LOAD_MENU, CLICKED, PLAY_LEVEL, PLAY_LEVEL_OFFLINE_MULTIPLAYER, 
	ADD_MENU, REMOVE_MENU, SHOW_MENU, HIDE_MENU, TOGGLE_MENU, ROTATE_VALUE, ENABLE, DISABLE, 
	PLAYANDCONNECT, CONNECT, CONNECTHOST, DISCONNECT,
	PAUSE, PLAYSOUND, STOPSOUND, PLAYMUSIC, STOPMUSIC, PLAYPAUSEMUSIC,
	SHOWURL,SHOWIAP, SHOWIAPLIST, PURCHASEITEM, REQUEST_LEADERBOARD
}

public enum eAnButtonNetwork
{
	DEVICE, REMOTE, PS3
}

public partial class AnButton : AnTextureControl
{
	public GameObject Target;
	public string Message;

	public bool IsOption;
	public string OptionGroup;

	public eAnButtonAction Action = eAnButtonAction.LOAD_MENU;
	public eMenuEffect MenuEffect = eMenuEffect.NONE;
	public string ActionParameter;
	public string ActionParameterIOS;
	public string ActionParameterANDROID;
	public string ActionParameterSTANDALONE;
	public string ActionLevel;

	public float AutoTimeout = 0;

	public string VariableName;
	public string ToggleValue;
	public bool StartChecked = false;

	public int EnabledFromLevel = 0;
	public eAnButtonNetwork RemoteControl = eAnButtonNetwork.DEVICE;

	protected bool clicked = false;
	
	protected bool buttonChecked;
	protected string actionParameter;
	
	public AnButton()
		: base()
	{
	}
	
	public bool Checked
	{
		set
		{
		}
	}

	public override void Start()
	{

	}




	/// <summary>
	/// Performs Action with the parameter for the running platform, read now, since the game
	/// controller's Start may set ActionParameter.
	/// </summary>
	public virtual void Click()
	{
		string platformParameter = null;
		if( Application.platform == RuntimePlatform.IPhonePlayer )
			platformParameter = ActionParameterIOS;
		else if( Application.platform == RuntimePlatform.Android )
			platformParameter = ActionParameterANDROID;
		else if( Application.platform == RuntimePlatform.WindowsPlayer ||
		   Application.platform == RuntimePlatform.WindowsWebPlayer ||
		   Application.platform == RuntimePlatform.OSXPlayer ||
		   Application.platform == RuntimePlatform.OSXWebPlayer )
			platformParameter = ActionParameterSTANDALONE;
		// An empty platform value falls back to ActionParameter; for example, on Android with
		// ActionParameterANDROID empty, ActionParameter is used.
		actionParameter = string.IsNullOrEmpty( platformParameter ) ? ActionParameter : platformParameter;

		GameObject rootMenu = RootMenu;
		// The menu actions need RootMenu to carry an AnMenuController; with none, menuController
		// is null for them.
		AnMenuController menuController = rootMenu == null ? null : rootMenu.GetComponent<AnMenuController>();
		// Actions with no case here, such as PLAY_LEVEL or CONNECT, do nothing in this method.
		switch( Action )
		{
			case eAnButtonAction.LOAD_MENU:
				if( MenuEffect == eMenuEffect.NONE )
					menuController.LoadMenu( actionParameter );
				else
					menuController.LoadMenu( actionParameter, MenuEffect );
				break;
			case eAnButtonAction.ADD_MENU:
				menuController.AddMenu( actionParameter );
				break;
			case eAnButtonAction.REMOVE_MENU:
				menuController.RemoveMenu( actionParameter );
				break;
			case eAnButtonAction.SHOW_MENU:
				menuController.SetMenuVisible( actionParameter, true );
				break;
			case eAnButtonAction.HIDE_MENU:
				menuController.SetMenuVisible( actionParameter, false );
				break;
			case eAnButtonAction.CLICKED:
				// SendMessage calls the method named Message on the scripts of Target, passing the
				// parameter, as with the one-string click handlers of the game menu controller.
				Target.SendMessage( Message, actionParameter );
				break;
			case eAnButtonAction.PAUSE:
				Master.Paused = true;
				break;
			case eAnButtonAction.PLAYSOUND:
				playSound( actionParameter );
				break;
			case eAnButtonAction.SHOWURL:
				Application.OpenURL( actionParameter );
				break;
		}
	}

	protected virtual void Update()
	{
		if( AutoTimeout > 0 )
		{
			// The countdown fires once: after it reaches zero or below it is no longer above zero,
			// so the block is skipped. For example, AutoTimeout 2 fires on the first frame after
			// about two seconds.
			AutoTimeout -= Time.deltaTime;
			if( AutoTimeout <= 0 ) {
				StartCoroutine( DelayedClick() );
				base.Update();
			}
		}

		if( StartChecked && ! Application.isEditor ) {
			// Cleared before the click so the start click happens only once; it never fires in the
			// editor.
			StartChecked = false;
			StartCoroutine(DelayedClick());
			base.Update();
		}

		// GetKey is true on every frame Return is held, so a held key keeps starting clicks
		// whenever TextObject's animation is not playing.
		if( ( clicked || ( enabled && Input.GetKey( KeyCode.Return ) ) ) && ! TextObject.animation.isPlaying)
		{
			StartCoroutine( DelayedClick() );
			clicked = false;
		}
	}
}
