/*
 * Checks the menu controller on the built scene: fading and sliding between menus, the header and
 * sound that follow, focus moving by tab order, loading a menu with nothing to focus, going back
 * through the menu history, and the idle timeout that returns to inicioMenu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void FadeShowsOneMenuWithItsHeaderAndSound()
	{
		AnMenuControllerGame_f18 controller = MenuScene.Build( "inicioMenu" );
		// The controller's own AudioSource plays as soon as the scene is built.
		Assert.True( controller.GetComponent<AudioSource>().isPlaying );
		Frames( 0.2f );
		// At 0.2 s the label is partly faded in, and by 0.7 s it is fully shown.
		Assert.InRange( Find<UILabel>( "campaignText" ).alpha, 0.1f, 0.9f );
		Frames( 0.5f );
		Assert.Equal( 1, Find<UILabel>( "campaignText" ).alpha );

		controller.LoadFadeMenu( "optionsMenu" );
		Frames( 1 );
		Assert.Equal( new[] { "optionsMenu" }, controller.GoMenus.Where( menu => menu.activeSelf ).Select( menu => menu.name ) );
		// The header sprite comes from the new menu's HeaderSpriteName, its name plus Header.
		Assert.Equal( "optionsMenuHeader", controller.Header.GetComponent<UISprite>().spriteName );
	}

	[Fact]
	public void SlideAndOtherEffectsShowTheNewMenu()
	{
		AnMenuControllerGame_f18 controller = Scene();
		GameObject main = GameObject.Find( "inicioMenu" );
		controller.LoadMenu( "optionsMenu", eMenuEffect.SLIDERIGHT );
		// SLIDERIGHT moves the old menu to -640 at once and shows the new one.
		Assert.Equal( -640, main.transform.position.x );
		Assert.True( GameObject.Find( "optionsMenu" ).activeSelf );

		GameObject options = GameObject.Find( "optionsMenu" );
		controller.LoadMenu( "nameMenu", eMenuEffect.LEFT_MOVE );
		Frames( 0.3f );
		// LEFT_MOVE moves the menu over time: partway at 0.3 s, and back at 0 by 0.9 s.
		Assert.InRange( options.transform.position.x, -1000, -1 );
		Frames( 0.6f );
		Assert.Equal( 0, options.transform.position.x );
		Assert.Equal( "nameMenu", controller.ActiveMenu );
	}

	[Fact]
	public void FocusFollowsTabOrderPastDisabledControlsAndWraps()
	{
		AnMenuControllerGame_f18 controller = Scene( "gamemodeMenu" );
		AnButton wasp = Find<AnButton>( "wasp" ), back = Find<AnButton>( "back" );
		Assert.True( wasp.Focused );
		// Index 1 is falcon, the second control in object order, so focus now skips it.
		controller.SetButtonEnable( 1, false );

		controller.NextButtonFocus();
		Assert.Same( back, controller.CurrentControl );
		Assert.True( back.Focused && ! wasp.Focused );
		controller.NextButtonFocus();
		// Next from back wraps around to wasp, and Previous from wasp wraps around to back.
		Assert.Same( wasp, controller.CurrentControl );
		controller.PreviousButtonFocus();
		Assert.Same( back, controller.CurrentControl );
		controller.PreviousButtonFocus();
		Assert.Same( wasp, controller.CurrentControl );

		// Objects in the order wasp, falcon, back; tab order falcon, wasp, back.
		controller.SetButtonEnable( 1, true );
		Find<AnButton>( "falcon" ).TabOrder = 0;
		// In tab order, back comes after wasp, and two steps back from back lead to falcon.
		controller.NextButtonFocus();
		Assert.Same( back, controller.CurrentControl );
		controller.PreviousButtonFocus();
		controller.PreviousButtonFocus();
		Assert.Same( Find<AnButton>( "falcon" ), controller.CurrentControl );
	}

	[Fact]
	public void LoadingAMenuWithNoEnabledControlReturns()
	{
		AnMenuControllerGame_f18 controller = Scene();
		foreach( AnControl control in controller.GoMenus.Find( menu => menu.name == "loadingMenu" ).GetComponentsInChildren<AnControl>( true ) )
			control.enabled = false;
		// Runs on a task with a five-second limit, so a search for a focusable control that never
		// ends fails the test instead of hanging it.
		Assert.True( System.Threading.Tasks.Task.Run( () => controller.LoadMenu( "loadingMenu" ) ).Wait( 5000 ) );
		Assert.Equal( "loadingMenu", controller.ActiveMenu );
	}

	[Fact]
	public void RemoveMenuGoesBackThroughTheHistoryThenToInicio()
	{
		AnMenuControllerGame_f18 controller = Scene();
		controller.AddMenu( "optionsMenu" );
		controller.AddMenu( "nameMenu" );
		controller.AddMenu( "pauseMenu" );

		// nameMenu sits under pauseMenu, so removing it also drops pauseMenu and leaves
		// optionsMenu.
		controller.RemoveMenu( "nameMenu" );
		Frames( 1 );
		Assert.Equal( "optionsMenu", controller.ActiveMenu );
		// Once nameMenu is gone from the history, removing it again goes to inicioMenu.
		controller.RemoveMenu( "nameMenu" );
		Frames( 1 );
		Assert.Equal( "inicioMenu", controller.ActiveMenu );
	}

	[Theory]
	[InlineData( false, "inicioMenu" )]
	[InlineData( true, "optionsMenu" )]
	public void IdleTimeoutFadesToInicioUnlessNoTimeout( bool noTimeout, string menu )
	{
		AnMenuControllerGame_f18 controller = Scene( "optionsMenu" );
		controller.NoTimeout = noTimeout;
		// The menu still shows at 13 s and has timed out by 15 s, unless NoTimeout is set.
		Frames( 13 );
		Assert.Equal( "optionsMenu", controller.ActiveMenu );
		Frames( 2 );
		Assert.Equal( menu, controller.ActiveMenu );
	}
}
