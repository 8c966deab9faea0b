/// <summary>
/// The single player game modes, as AnGameMode.id and Master.Mode hold them.
/// </summary>
public static class CommonGameModes
{
	public const string SP_TUTORIAL_WASP = "sp_tutorial_wasp";
	public const string SP_TUTORIAL_FALCON = "sp_tutorial_falcon";
	public const string SP_CAMPAIGN_WASP = "sp_campaign_wasp";
	public const string SP_CAMPAIGN_FALCON = "sp_campaign_falcon";
	public const string SP_SCENARIO_WASP = "sp_scenario_wasp";
	public const string SP_SCENARIO_FALCON = "sp_scenario_falcon";
	public const string SP_ARCADE_WASP = "sp_arcade_wasp";
}
