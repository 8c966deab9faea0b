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




	public virtual void Click()
	{
		
	}

	protected virtual void Update()
	{
		// Counts down once. The click fires on the frame the value crosses zero, and later frames
		// skip this branch because it stays at or below zero.
		if( AutoTimeout > 0 )
		{
			AutoTimeout -= Time.deltaTime;
			if( AutoTimeout <= 0 ) {
				StartCoroutine( DelayedClick() );
				base.Update();
			}
		}

		// Clicks once at start outside the editor, then clears the flag so it does not repeat.
		if( StartChecked && ! Application.isEditor ) {
			StartChecked = false;
			StartCoroutine(DelayedClick());
			base.Update();
		}

		// Return is read with GetKey, so holding it starts a click on every frame the text
		// animation is idle.
		if( ( clicked || ( enabled && Input.GetKey( KeyCode.Return ) ) ) && ! TextObject.animation.isPlaying)
		{
			StartCoroutine( DelayedClick() );
			clicked = false;
		}
	}
}
