/// <summary>
/// The missions that the menus start by name. '#' in a mission becomes '_' in its level name.
/// </summary>
public class CommonMissions
{
	public static readonly CommonMissions TUTORIAL = new CommonMissions( "tutorial" );
	public static readonly CommonMissions WASP1 = new CommonMissions( "wasp#1" );
	public static readonly CommonMissions FALCON1 = new CommonMissions( "falcon#1" );
	public static readonly CommonMissions FALCON6 = new CommonMissions( "falcon#6" );
	public static readonly CommonMissions SCENARIO_WASP_1 = new CommonMissions( "scenario_wasp#1" );
	public static readonly CommonMissions SCENARIO_FALCON_1 = new CommonMissions( "scenario_falcon#1" );
	public static readonly CommonMissions SCENARIO_FALCON_6 = new CommonMissions( "scenario_falcon#6" );
	public static readonly CommonMissions MULTIPLAYERPVE6VS1 = new CommonMissions( "multiplayer_pve#6vs1" );

	public readonly string mission;

	CommonMissions( string mission )
	{
		this.mission = mission;
	}
}
