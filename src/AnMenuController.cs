/*
 * Runs a menu system made of named objects listed in GoMenus. Loading a menu hides the active one,
 * shows the new one and focuses its first enabled control, while Update plays an optional fade or
 * slide over later frames. A stack of earlier menus lets AddMenu and RemoveMenu go back, and focus
 * moves among enabled controls ordered by TabOrder. A 15-second timer, restarted by each focus
 * change and effect load, returns to "inicioMenu" when it runs out unless NoTimeout is set.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AnMenuController : MonoBehaviour {

	public List<GameObject> GoMenus;
	public string ActiveMenu;
	/// <summary>
	/// Set in Awake, so it holds the controller that woke last.
	/// </summary>
	public static AnMenuController ActiveMenuController;
	public bool NoTimeout = false;
	
	public GameObject MessageTarget;
	[HideInInspector]
	public AnControl CurrentControl;
	[HideInInspector]
	public Transform CurrentMenu;
	public GameObject Header;
	
	/// <summary>
	/// Recreated on each OnEnable, so history does not survive disabling the controller, and
	/// AddMenu and RemoveMenu need OnEnable to have run.
	/// </summary>
	Stack<string> History;
	
	float timeLeft;
	
	/// <summary>
	/// Set by a fade request and consumed by the next Update, which does the actual load.
	/// </summary>
	string nextMenu;
	float effectX;
	bool playingEffect;
	GameObject menuEffectTarget;
	float effectTimeLeft;
	eMenuEffect menuEffect;

	protected virtual void menuClick()
	{
		
	}
	
	protected virtual void Start(){
		
	}
	
	protected virtual void Awake() {
		ActiveMenuController = this;
	}
	
	public void PlaySound() {
		GetComponent<AudioSource>().Play();
	}
	
	protected virtual void OnEnable() {
		History = new Stack<string>();
		LoadFadeMenu( ActiveMenu );
		PlaySound();
	}
	

	
	protected virtual void Update() {
		
		timeLeft -= Time.deltaTime;
		
		if( ! NoTimeout && timeLeft < 0 )
			LoadFadeMenu( "inicioMenu" );
		else {
			if( nextMenu != null ) {
				// Fade: the new menu is loaded at once and then faded in over half a second.
				playingEffect = true;
				LoadMenu( nextMenu );
				nextMenu = null;
				effectX = 0;
			}
			if( playingEffect ) {
				float increment = 0;
				if ( menuEffect == eMenuEffect.FADE )
					effectTimeLeft -= Time.deltaTime;
				else
					if( effectX < 1280 )
						increment = 1650 * Time.deltaTime;
				
				if( menuEffect == eMenuEffect.FADE ) {
						foreach( AnControl control in GetComponentsInChildren<AnControl>() ) 
							control.GetComponent<AnAlphaController>().SetAlpha( 1.0f - effectTimeLeft / .5f );				
				} else {
					// Slide: effectX grows by 1650 units a second up to 1280, so starting from -1
					// it takes about 0.78 s, and the target moves from x about -1281 to 0.
					effectX += increment;					
					if( effectX >= 1280 ) {
						effectX = 1280;
						playingEffect = false;
					}
				
					Vector3 newPosition = menuEffectTarget.transform.position;
					newPosition.x = effectX - 1280;
					menuEffectTarget.transform.position = newPosition;
				}
				// A slide leaves effectTimeLeft at 0.5, so it ends only on effectX; a fade leaves
				// effectX at 0, so it ends only on effectTimeLeft.
				if( effectX >= 1280 || effectTimeLeft <= 0 ) {
					playingEffect = false;
					
					if( menuEffect == eMenuEffect.FADE ) 
						foreach( AnControl control in GetComponentsInChildren<AnControl>() ) 
							control.GetComponent<AnAlphaController>().SetAlpha( 1 );
					
					EnableMenu( ActiveMenu, true );					
				}
			}
		}
	}
	
	public void SetButtonEnable( int ButtonIndex, bool Enabled )
	{
		// ButtonIndex counts active controls of the active menu in hierarchy order, not by
		// TabOrder.
		AnControl button = GoMenus.Find( menu => menu.name == ActiveMenu ).GetComponentsInChildren<AnControl>()[ ButtonIndex ];
		
		button.enabled = Enabled;
		button.StartEnabled = Enabled;
		button.ControlEnabled = Enabled;
	}
	
	public void NextButtonFocus() {
		int newButtonIndex = 0;
		AnControl[] controls = GetComponentsInChildren<AnControl>( false ).OrderBy( control => control.TabOrder ).ToArray();
		if( CurrentControl != null )
			newButtonIndex = controls.ToList().FindIndex( button => button.TabOrder == CurrentControl.TabOrder ) + 1;
		
		if( newButtonIndex >= controls.Length )
			newButtonIndex = 0;
		
		SetFocus( newButtonIndex );
	}
	
	public void SetFocus( int newButtonIndex ) {
		
		AnControl[] childrenControls = GetComponentsInChildren<AnControl>( false ).OrderBy( control => control.TabOrder ).ToArray();
		
		if( childrenControls == null || childrenControls.Length == 0 ||
			(CurrentControl != null && childrenControls.Length == 1 && childrenControls[ newButtonIndex ] == CurrentControl ))
			return;
		
		if( newButtonIndex < 0 || newButtonIndex >= childrenControls.Length )
			newButtonIndex = 0;
		
		// With no enabled control, the steps go once round and stop where they began.
		int steps = 0;
		if( CurrentControl != null )
		{
			// Disabled controls are stepped over forward with wrap-around, stopping early at the
			// current control.
			while( ! childrenControls[ newButtonIndex ].enabled && CurrentControl != childrenControls[ newButtonIndex ] && steps++ < childrenControls.Length )
			{
				if( newButtonIndex == childrenControls.Length - 1 )
					newButtonIndex = 0;
				else
					newButtonIndex++;
			}
			// LostFocus goes only to a control that is losing focus; GotFocus below is called even
			// when focus stays put.
			if( CurrentControl != childrenControls[ newButtonIndex ] )
			{
				CurrentControl.LostFocus();
			}
		}
		else
		{
			while( ! childrenControls[ newButtonIndex ].enabled && steps++ < childrenControls.Length )
			{
				if( newButtonIndex == childrenControls.Length - 1 )
					newButtonIndex = 0;
				else
					newButtonIndex++;
			}
		}
		
		CurrentControl = childrenControls[ newButtonIndex ];
		
		CurrentControl.GotFocus();

		timeLeft = 15;
	}
	
	public void PreviousButtonFocus() {
		int newButtonIndex = 0;
		AnControl[] controls = GetComponentsInChildren<AnControl>( false ).OrderBy( control => control.TabOrder ).ToArray();
		
		if( CurrentControl != null )
			newButtonIndex = controls.ToList().FindIndex( button => button.TabOrder == CurrentControl.TabOrder ) - 1;
		else
			newButtonIndex = controls.ToList().FindIndex( button => button.TabOrder == controls.Max( control => control.TabOrder ) );
		
		if( newButtonIndex < 0 )
			newButtonIndex = controls.Length - 1;
		
		// SetFocus steps forward past disabled controls, so step back past them here.
		while( newButtonIndex >= 0 && ! controls[ newButtonIndex ].enabled && controls[ newButtonIndex ] != CurrentControl )
			newButtonIndex = ( newButtonIndex == 0 ? controls.Length : newButtonIndex ) - 1;
		
		SetFocus( newButtonIndex );
	}
	
	public void LoadFadeMenu( string Menu ) {
		LoadMenu( Menu, eMenuEffect.FADE );
	}
	
	public void LoadMenu( string Menu, eMenuEffect Effect )
	{
		// While a fade or slide is playing, the request is dropped.
		if( ! playingEffect )
		{
			EnableMenu( ActiveMenu, false );
			
			effectX = -1;
			timeLeft = 15;
			effectTimeLeft = .5f;
			menuEffect = Effect;
			
			// The menu being left is pushed before loading, so RemoveMenu can return to it.
			History.Push( ActiveMenu );
			
			// LEFT_MOVE slides the old menu, while any other effect moves it to x equal to minus
			// half the width of its first UITexture before loading.
			if( Effect == eMenuEffect.FADE )
			{
				nextMenu = Menu;
				menuEffectTarget = null;
			}
			else
				if( Effect ==  eMenuEffect.LEFT_MOVE )
				{
				GameObject oldMenu = GoMenus.Find( menu => menu.name == ActiveMenu );
				if( oldMenu != null )
				{
					menuEffectTarget = oldMenu;
					playingEffect = true;
				}
			LoadMenu( Menu );
				}
				else {
				GameObject oldMenu = GoMenus.Find( menu => menu.name == ActiveMenu );
				if( oldMenu != null )
				{
					menuEffectTarget = oldMenu;
					Bounds parentBounds = menuEffectTarget.GetComponentsInChildren<UITexture>( true )[ 0 ].localBounds;
					Vector3 newPosition = menuEffectTarget.transform.position;
					newPosition.x = -parentBounds.extents.x;
					menuEffectTarget.transform.position = newPosition;
				}
				LoadMenu( Menu );
			}	
		}
	}
	
	public void LoadMenu( string Menu )
	{
		// Destroy last focus.
		if(CurrentControl) CurrentControl.LostFocus();
		
		// Disable Current Menu
		GoMenus.Find( menu => menu.name == ActiveMenu ).SetActive( false );

		// Activate New Menu
		GoMenus.Find( menu => menu.name == Menu ).SetActive( true );
		
		if( Header )
			Header.GetComponent<UISprite>().spriteName = GoMenus.Find( menu => menu.name == Menu ).GetComponent<AnMenu>().HeaderSpriteName;
		
		// Change Menu Name
		ActiveMenu = Menu;
		
		AnMenu anMenu = GetComponent<AnMenu>();
		
		if( anMenu == null )
			CurrentMenu = this.transform;
		else
			CurrentMenu = anMenu.transform;
        
		// Set Focus Position
		SetFocus( 0 );        
		
		// If it has a Gameobject to control Universal Back Button at Title Bar,
		//		change the Universal Back button text.
		if( Master.XPeria == XPeria.PLAY )
		{
			PlayerControl.ActiveControlMap = null;
			try
			{
				// GameObject.Find returns null when the object is absent or inactive, which throws
				// here and is swallowed by the empty catch.
				if(GameObject.Find("UniversalBackButtonBehavior").activeSelf)
				{
					UILabel label = GameObject.Find("UniversalBackButtonBehavior").GetComponentInChildren<UILabel>();
					// The label shows the menu name without "Menu", in capitals; for example,
					// "optionsMenu" becomes "OPTIONS".
					if(label!=null) label.Text = Menu.Replace("Menu", "").ToUpper();
				}
			}
			catch
			{		
			}
		}
		// EnableMenu sets ControlEnabled and visibility; EnableMenuControls sets the component
		// enabled flag that the focus methods check.
		EnableMenu( Menu, true );
		EnableMenuControls( Menu, true );
	}
	
	public void AddMenu( string Menu ) {
		// Pushes the current menu unless the top entry already equals Menu; the load itself pushes
		// nothing.
		if( History.Count == 0 || History.Peek() != Menu )
			History.Push( ActiveMenu );
		LoadMenu( Menu );
	}
	
	public void RemoveMenu( string Menu ) {
		while ( History != null && History.Count > 0 && History.Pop() != Menu ) ;
		
		string sPrevious = "";
		
		if( History.Count > 0 )
			sPrevious = History.Pop();
		
		LoadFadeMenu( sPrevious == "" || sPrevious == ActiveMenu ? "inicioMenu" : sPrevious );
	}
	
	private void EnableMenu( string Menu, bool Enabled )
	{
		foreach( AnControl control in GoMenus.Find( menu => menu.name == Menu ).GetComponentsInChildren<AnControl>() )
			control.ControlEnabled = Enabled;
		
		SetMenuVisible( Menu, Enabled );
	}

	
	public void SetMenuVisible( string Menu, bool Enabled )
	{
		// GameObject.Find only finds active objects, so the menu must already be active; LoadMenu
		// activates a menu before showing it here.
		GameObject.Find( Menu ).SetActive( Enabled );
	}

	private void EnableMenuControls( string Menu, bool Enabled )
	{
		foreach( AnControl control in GameObject.Find( Menu ).GetComponentsInChildren<AnControl>( ) )
			control.enabled = Enabled;
		
		ActiveMenu = Menu;
	}
	
}
