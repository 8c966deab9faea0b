using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Typed settings on PlayerPrefs. PlayerPrefs cannot list its keys, so each key written here is
/// also kept in an index, which DeleteAll reads.
/// </summary>
public static class PlayerPrefsX
{
	const string IndexKey = "PlayerPrefsX.Keys";

	/// <summary>
	/// False for a missing key.
	/// </summary>
	public static bool GetBool( string key )
	{
		return PlayerPrefs.GetInt( key ) == 1;
	}

	public static void SetBool( string key, bool value )
	{
		SetInt( key, value ? 1 : 0 );
	}

	public static string GetString( string key )
	{
		return PlayerPrefs.GetString( key );
	}

	public static void SetString( string key, string value )
	{
		PlayerPrefs.SetString( key, value );
		AddToIndex( key );
	}

	public static void SetInt( string key, int value )
	{
		PlayerPrefs.SetInt( key, value );
		AddToIndex( key );
	}

	public static void SetFloat( string key, float value )
	{
		PlayerPrefs.SetFloat( key, value );
		AddToIndex( key );
	}

	/// <summary>
	/// A missing key gives defaultSize copies of defaultValue.
	/// </summary>
	public static string[] GetStringArray( string key, string defaultValue, int defaultSize )
	{
		if( ! PlayerPrefs.HasKey( key ) )
			return Enumerable.Repeat( defaultValue, defaultSize ).ToArray();
		return Split( PlayerPrefs.GetString( key ) );
	}

	public static void SetStringArray( string key, string[] value )
	{
		SetString( key, string.Join( "|", value ) );
	}

	/// <summary>
	/// Deletes each key written here that starts with one of the prefixes, and the keys named
	/// exactly by them.
	/// </summary>
	public static void DeleteAll( string[] prefixes )
	{
		List<string> keys = Split( PlayerPrefs.GetString( IndexKey ) ).ToList();
		foreach( string key in keys.Concat( prefixes ).Where( key => prefixes.Any( prefix => key.StartsWith( prefix ) ) ) )
			PlayerPrefs.DeleteKey( key );
		PlayerPrefs.SetString( IndexKey, string.Join( "|", keys.Where( key => ! prefixes.Any( prefix => key.StartsWith( prefix ) ) ) ) );
	}

	static void AddToIndex( string key )
	{
		string[] keys = Split( PlayerPrefs.GetString( IndexKey ) );
		if( ! keys.Contains( key ) )
			PlayerPrefs.SetString( IndexKey, string.Join( "|", keys.Append( key ) ) );
	}

	static string[] Split( string joined )
	{
		return joined == "" ? new string[ 0 ] : joined.Split( '|' );
	}
}
