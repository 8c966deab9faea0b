using System;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the menu scene. The first argument names the menu it starts
/// on. Reads commands from standard input, one a line ("key Return", "key UpArrow",
/// "key DownArrow", "click NAME", "wait SECONDS"), and after each prints what the screen shows.
/// </summary>
public static class Program
{
	const float FrameTime = 1 / 30f;

	public static void Main( string[] args )
	{
		Master.LoadPrefs();
		AnMenuControllerGame_f18 controller = MenuScene.Build( args.Length > 0 ? args[ 0 ] : "inicioMenu" );
		Engine.Frame( FrameTime );
		Print( controller );
		string line;
		while( ( line = Console.ReadLine() ) != null )
		{
			string[] words = line.Trim().Split( ' ', 2 );
			Console.WriteLine( "> " + line.Trim() );
			try
			{
				if( words[ 0 ] == "key" )
					Engine.Frame( FrameTime, Enum.Parse<KeyCode>( words[ 1 ] ) );
				else if( words[ 0 ] == "click" )
				{
					if( ! Engine.Click( GameObject.Find( words[ 1 ] ) ) )
						Console.WriteLine( "nothing to click there" );
					Engine.Frame( FrameTime );
				}
				else if( words[ 0 ] == "wait" )
					for( float time = 0; time < float.Parse( words[ 1 ] ); time += FrameTime )
						Engine.Frame( FrameTime );
				else
					Console.WriteLine( "commands: key KEY, click NAME, wait SECONDS" );
			}
			catch( Exception e )
			{
				Console.WriteLine( "error: " + e.Message );
			}
			Print( controller );
		}
		// Unity saves the settings as the game quits.
		PlayerPrefs.Save();
	}

	static void Print( AnMenuController controller )
	{
		Console.WriteLine( "menu " + controller.ActiveMenu + ", focus " + ( controller.CurrentControl ? controller.CurrentControl.name : "none" ) );
		foreach( AnTextureControl control in controller.GoMenus.Find( menu => menu.name == controller.ActiveMenu ).GetComponentsInChildren<AnTextureControl>() )
			Console.WriteLine( "  " + control.name + " \"" + control.Text + "\"" + ( control.Texture ? " [" + control.Texture.name + "]" : "" ) );
		Console.WriteLine( "url " + ( Application.openedURL ?? "none" ) + ", level " + ( Application.loadedLevelName ?? "none" )
			+ ", sound " + ( AudioSource.lastPlayed ? AudioSource.lastPlayed.name : "none" ) );
	}
}
