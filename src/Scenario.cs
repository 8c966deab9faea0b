/// <summary>
/// The scenario being played.
/// </summary>
public class Scenario
{
}
