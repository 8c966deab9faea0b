using UnityEngine;

/// <summary>
/// Marks a control as a slider.
/// </summary>
public class Slider : MonoBehaviour
{
}
