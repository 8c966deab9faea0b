using UnityEngine;

/// <summary>
/// Marks a menu; its header sprite shows while it is loaded.
/// </summary>
public class AnMenu : MonoBehaviour
{
	public string HeaderSpriteName;
}
