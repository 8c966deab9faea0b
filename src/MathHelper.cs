/// <summary>
/// Single-precision constants for pi and half pi, usable wherever a float is expected.
/// </summary>
public static class MathHelper
{
    public const float Pi = 3.1415927f;
    public const float HalfPi = 1.5707964f;
}
