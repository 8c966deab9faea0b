// Stand-in for the Unity engine's (Unity 4 API) services and components that the scripts call.
// What a screen, a speaker or a browser would show is kept where the host can read it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum KeyCode { Return, UpArrow, DownArrow }

	public static class Application
	{
		/// <summary>
		/// Set by the host; a desktop player on Linux unless it says otherwise.
		/// </summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static bool isEditor { get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor; } }
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// The last URL that a browser was asked to open.
		/// </summary>
		public static string openedURL { get; private set; }

		public static void OpenURL( string url ) { openedURL = url; }
		public static void LoadLevel( string name ) { loadedLevelName = name; }
	}

	public static class Input
	{
		public static bool GetKey( KeyCode key ) { return Engine.keys.Contains( key ); }
		public static bool GetKeyDown( KeyCode key ) { return Engine.keys.Contains( key ); }
		public static bool anyKeyDown { get { return Engine.keys.Count > 0; } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log( object message ) { Console.WriteLine( message ); }
	}

	/// <summary>
	/// Keeps its values in memory; Save() writes them to file, which the next start reads.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string path;

		/// <summary>
		/// Where the values are saved: PLAYERPREFS_FILE, else PlayerPrefs.txt. Setting it reads that file.
		/// </summary>
		public static string file
		{
			get { return path; }
			set
			{
				path = value;
				prefs = new Dictionary<string, object>();
				if( File.Exists( path ) )
					foreach( string[] line in File.ReadAllLines( path ).Select( line => line.Split( '\t' ) ) )
						prefs[ line[ 1 ] ] = line[ 0 ] == "i" ? int.Parse( line[ 2 ] ) : line[ 0 ] == "f" ? float.Parse( line[ 2 ], CultureInfo.InvariantCulture ) : (object)line[ 2 ];
			}
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if( prefs == null )
					file = Environment.GetEnvironmentVariable( "PLAYERPREFS_FILE" ) ?? "PlayerPrefs.txt";
				return prefs;
			}
		}

		static T Get<T>( string key, T defaultValue )
		{
			object value;
			return Prefs.TryGetValue( key, out value ) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt( string key, int defaultValue = 0 ) { return Get( key, defaultValue ); }
		public static float GetFloat( string key, float defaultValue = 0 ) { return Get( key, defaultValue ); }
		public static string GetString( string key, string defaultValue = "" ) { return Get( key, defaultValue ); }
		public static void SetInt( string key, int value ) { Prefs[ key ] = value; }
		public static void SetFloat( string key, float value ) { Prefs[ key ] = value; }
		public static void SetString( string key, string value ) { Prefs[ key ] = value; }
		public static bool HasKey( string key ) { return Prefs.ContainsKey( key ); }
		public static void DeleteKey( string key ) { Prefs.Remove( key ); }

		public static void Save()
		{
			string[] lines = Prefs.Select( p => ( p.Value is int ? "i" : p.Value is float ? "f" : "s" ) + "\t" + p.Key + "\t" + Convert.ToString( p.Value, CultureInfo.InvariantCulture ) ).ToArray();
			File.WriteAllLines( path, lines );
		}
	}

	/// <summary>
	/// There is no art here: each asset loads as a blank texture of that name, kept until unloaded.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load( string path )
		{
			if( ! loaded.ContainsKey( path ) )
				loaded[ path ] = new Texture { name = path };
			return loaded[ path ];
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			loaded.Clear();
			return new AsyncOperation();
		}
	}

	public sealed class AsyncOperation { }

	/// <summary>
	/// The platform's game service, which needs a player signed in; here it only keeps the request.
	/// </summary>
	public static class Social
	{
		public static bool leaderboardUIShown;
		public static void ShowLeaderboardUI() { leaderboardUIShown = true; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3( float x, float y, float z ) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds( Vector3 center, Vector3 size ) { this.center = center; this.size = size; }
		public Vector3 extents { get { return new Vector3( size.x / 2, size.y / 2, size.z / 2 ); } }
	}

	public class Texture : Object { }

	public class Projector : Behaviour { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3( 1, 1, 1 );
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// The source that played last, for the host to read.
		/// </summary>
		public static AudioSource lastPlayed;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			lastPlayed = this;
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// How long its clip lasts, in seconds.
		/// </summary>
		public float length = 0.3f;
		float end = -1;

		public bool Play()
		{
			end = Time.time + length;
			return true;
		}

		public bool isPlaying { get { return Time.time < end; } }
	}
}
