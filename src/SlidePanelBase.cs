using UnityEngine;

/// <summary>
/// A panel that a control can slide.
/// </summary>
public class SlidePanelBase : MonoBehaviour
{
}
