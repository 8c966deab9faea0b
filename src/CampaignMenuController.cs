using UnityEngine;

/// <summary>
/// The campaign menus' own part: the missions that are open and the selected one's description.
/// </summary>
public class CampaignMenuController : MonoBehaviour
{
	/// <summary>
	/// The page of the campaign listing.
	/// </summary>
	public static int currentPage = 1;

	public GameObject MissionsMenu;
	public UILabel Description;

	public void UpdateCampaignMenu()
	{
		ShowOpenMissions( MissionsMenu );
	}

	public void UpdateCampaignDescription( string Level )
	{
		Description.Text = Level;
	}

	/// <summary>
	/// Shows each mission button of the menu whose EnabledFromLevel Master.LevelReached has
	/// reached, and hides the others.
	/// </summary>
	public static void ShowOpenMissions( GameObject Menu )
	{
		foreach( AnButton mission in Menu.GetComponentsInChildren<AnButton>( true ) )
			mission.gameObject.SetActive( mission.EnabledFromLevel <= Master.LevelReached );
	}
}
