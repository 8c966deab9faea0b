/*
 * Checks how texture controls, sliders, Ken Burns pictures and the material loader change their
 * own objects outside the menu scene. The cases are hiding by platform, resizing or enabling the
 * collider, starting with focus, deactivating after an animation and unloading assets.
 */
using UnityEngine;
using Xunit;

public class ElementTests : SceneTest
{
	/// <summary>
	/// Builds an inactive element with a disabled 1 by 0.5 collider, adds the control while
	/// inactive, then activates it, so the control sees a fresh object.
	/// </summary>
	static GameObject Element( bool platformAndroid )
	{
		GameObject gameObject = new GameObject( "element" );
		gameObject.SetActive( false );
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.size = new Vector3( 1, 0.5f, 1 );
		collider.enabled = false;
		gameObject.AddComponent<AnTextureControl>().PlatformANDROID = platformAndroid;
		gameObject.SetActive( true );
		return gameObject;
	}

	/// <summary>
	/// Android hides an element that is not flagged for Android, while the editor shows it whatever
	/// the flag.
	/// </summary>
	[Theory]
	[InlineData( RuntimePlatform.Android, false, false )]
	[InlineData( RuntimePlatform.Android, true, true )]
	[InlineData( RuntimePlatform.WindowsEditor, false, true )]
	public void ElementsShowOnTheirPlatformsOnly( RuntimePlatform platform, bool platformAndroid, bool active )
	{
		Application.platform = platform;
		Assert.Equal( active, Element( platformAndroid ).activeSelf );
	}

	[Fact]
	public void TouchPlatformsWidenTheColliderAndOthersEnableIt()
	{
		Application.platform = RuntimePlatform.Android;
		GameObject touch = Element( true );
		Engine.Frame( FrameTime );
		BoxCollider collider = Assert.Single( touch.GetComponents<BoxCollider>() );
		// After one frame on Android, the single collider has grown from 1 by 0.5 to 2 by 3 and
		// moved down to -2.9. A second collider would fail the Single check.
		Assert.Equal( new Vector3( 2, 3, 1 ), collider.size );
		Assert.Equal( -2.9f, collider.center.y );

		Application.platform = RuntimePlatform.LinuxPlayer;
		// On a desktop player the disabled collider is enabled instead.
		Assert.True( Element( false ).GetComponent<BoxCollider>().enabled );
	}

	[Fact]
	public void SliderStartsFocusedOnXPeriaPlay()
	{
		Master.XPeria = XPeria.PLAY;
		GameObject slider = new GameObject( "slider" );
		slider.AddComponent<Slider>();
		AnControl control = slider.AddComponent<AnControl>();
		Engine.Frame( FrameTime );
		Assert.True( control.Focused );
	}

	[Fact]
	public void KenBurnHidesItsObjectOnceItsAnimationStops()
	{
		GameObject picture = new GameObject( "picture" );
		picture.AddComponent<Animation>().length = 0.5f;
		picture.animation.Play();
		picture.AddComponent<AnKenBurn>();
		// The 0.5 second animation is still running at 0.3 s and has stopped by 0.6 s.
		Frames( 0.3f );
		Assert.True( picture.activeSelf );
		Frames( 0.3f );
		Assert.False( picture.activeSelf );
	}

	[Fact]
	public void MaterialQualityLoaderUnloadsUnusedAssets()
	{
		Object before = Resources.Load( "Wasp17Delta" );
		new GameObject( "loader" ).AddComponent<MaterialQualityLoader>();
		Engine.Frame( FrameTime );
		// A fresh load that returns a different object shows that the earlier one was unloaded.
		Assert.NotSame( before, Resources.Load( "Wasp17Delta" ) );
	}
}
