using UnityEngine;

/// <summary>
/// The scenario menus' own part: the missions that are open and the selected one's description.
/// </summary>
public class ScenarioMenuController : MonoBehaviour
{
	public GameObject MissionsMenu;
	public UILabel Description;

	public void UpdateScenarioMenu()
	{
		CampaignMenuController.ShowOpenMissions( MissionsMenu );
	}

	public void UpdateScenarioDescription( string Level )
	{
		Description.Text = Level;
	}
}
