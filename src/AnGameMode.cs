using UnityEngine;

/// <summary>
/// The game mode of the scene, one of CommonGameModes.
/// </summary>
public class AnGameMode : MonoBehaviour
{
	public string id;
}
