using UnityEngine;

/// <summary>
/// The arcade menu's own part: the missions that are open.
/// </summary>
public class ArcadeMenuController : MonoBehaviour
{
	public GameObject MissionsMenu;

	public void UpdateArcadeMenu()
	{
		CampaignMenuController.ShowOpenMissions( MissionsMenu );
	}
}
