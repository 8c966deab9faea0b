/// <summary>
/// A class with no members beyond a public parameterless constructor.
/// </summary>
public class MathUtils
{
    public MathUtils()
    {
    }
}
