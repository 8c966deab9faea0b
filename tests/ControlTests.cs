/*
 * Drives single controls in the built menu scene through the shared test helpers: mouse clicks,
 * the Return key, auto timeouts, platform-specific parameters, market links, letter boxes and
 * aircraft boxes. Each test checks the menu state or the side effect the control leaves.
 */
using UnityEngine;
using Xunit;

public class ControlTests : SceneTest
{
	[Fact]
	public void MouseClickOnALoadMenuButtonShowsItsMenu()
	{
		AnMenuControllerGame_f18 controller = Scene();
		Click( "campaign" );
		Assert.Equal( "campaignMenu", controller.ActiveMenu );
		Assert.True( GameObject.Find( "campaignMenu" ).activeSelf );
	}

	[Theory]
	[InlineData( "Return" )]
	[InlineData( "AutoTimeout" )]
	[InlineData( "StartChecked" )]
	public void ReturnAutoTimeoutAndStartCheckedClick( string how )
	{
		// pauseMenu's back button removes its own menu, and with nothing behind it the controller
		// returns to inicioMenu.
		AnMenuControllerGame_f18 controller = Scene( "pauseMenu" );
		AnButton back = Find<AnButton>( "back" );
		if( how == "Return" )
			Engine.Frame( FrameTime, KeyCode.Return );
		back.AutoTimeout = how == "AutoTimeout" ? 1 : 0;
		back.StartChecked = how == "StartChecked";
		Frames( 0.5f );
		// AutoTimeout 1 fires after one second, so at half a second only that case still shows
		// pauseMenu; by two seconds every case has returned.
		Assert.Equal( how == "AutoTimeout" ? "pauseMenu" : "inicioMenu", controller.ActiveMenu );
		Frames( 1.5f );
		Assert.Equal( "inicioMenu", controller.ActiveMenu );
	}

	[Fact]
	public void ClickUsesTheParameterOfTheRunningPlatform()
	{
		Scene();
		// On Android the ANDROID parameter replaces the default mission, and its '#' becomes '_'
		// in the level name.
		Find<AnButton>( "play" ).ActionParameterANDROID = "falcon#6";
		Application.platform = RuntimePlatform.Android;
		Click( "play" );
		Assert.Equal( "falcon_6", Master.SelectedLevelName );
	}

	[Fact]
	public void ButtonSoundPlaysOnStart()
	{
		Scene( "optionsMenu" );
		// Just opening the options menu plays the sound control's ClickSound.
		Assert.True( Find<AudioSource>( "ClickSound" ).isPlaying );
	}

	[Theory]
	[InlineData( eMarket.GOOGLE_PLAY, "https://google.store.example/rate" )]
	[InlineData( eMarket.AMAZON, "https://amazon.store.example/rate" )]
	public void MarketLinkOpensTheUrlOfTheMarket( eMarket market, string url )
	{
		Scene();
		Master.Market = market;
		Click( "rate" );
		Assert.Equal( url, Application.openedURL );
	}

	[Fact]
	public void SetTextFillsTheLetterBoxes()
	{
		Scene( "nameMenu" );
		Find<AnLetterBoxController>( "letters" ).SetText( "ab!" );
		// "ab!" yields A and B, then A for the '!' and A for the fourth box, which gets no
		// character.
		Assert.Equal( new[] { "A", "B", "A", "A" }, System.Array.ConvertAll( Find<AnLetterBoxController>( "letters" ).GetComponentsInChildren<AnLetterBox>(), box => box.Text ) );
	}

	[Fact]
	public void ArrowsStepTheFocusedLetterBoxAndShowWhileFocused()
	{
		Scene( "nameMenu" );
		AnLetterBox first = Find<AnLetterBox>( "letter1" );
		Assert.True( first.UpGO.activeSelf && first.DownGO.activeSelf );
		Assert.False( Find<AnLetterBox>( "letter2" ).UpGO.activeSelf );

		// Down at A leaves A, two Ups give C and one Down gives B. The unfocused letter2 keeps A
		// throughout.
		Engine.Frame( FrameTime, KeyCode.DownArrow );
		Assert.Equal( "A", first.Text );
		Engine.Frame( FrameTime, KeyCode.UpArrow );
		Engine.Frame( FrameTime, KeyCode.UpArrow );
		Assert.Equal( "C", first.Text );
		Engine.Frame( FrameTime, KeyCode.DownArrow );
		Assert.Equal( "B", first.Text );
		Assert.Equal( "A", Find<AnLetterBox>( "letter2" ).Text );
	}

	[Fact]
	public void AircraftBoxShowsAvailableOrBuy()
	{
		// At level 1 the eurofighter is available, so its box shows BoxAvailable with its collider
		// off. The mig still shows BoxBuy and stays clickable.
		Master.LevelReached = 1;
		Scene( "selectAircraftMenu" );
		Assert.Equal( "BoxAvailable", Find<AnButton>( "eurofighterbox" ).Texture.name );
		Assert.False( Find<BoxCollider>( "eurofighterbox" ).enabled );
		Assert.Equal( "BoxBuy", Find<AnButton>( "migbox" ).Texture.name );
		Assert.True( Find<BoxCollider>( "migbox" ).enabled );
	}
}
