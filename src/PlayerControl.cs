using UnityEngine;

/// <summary>
/// The player's input controls.
/// </summary>
public static class PlayerControl
{
	/// <summary>
	/// The control map in use; none while a menu shows.
	/// </summary>
	public static GameObject ActiveControlMap;
}
