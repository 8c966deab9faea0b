/// <summary>
/// Easing curve kinds from Step to Quintic; an unassigned field reads as Step.
/// </summary>
public enum EasingType
{
    Step,
    Linear,
    Sine,
    Quadratic,
    Cubic,
    Quartic,
    Quintic
}
