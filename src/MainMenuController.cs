using UnityEngine;

/// <summary>
/// The main menus' own part: the new game button and the leaderboard.
/// </summary>
public class MainMenuController : MonoBehaviour
{
	public AnTextureControl NewGameButton;

	/// <summary>
	/// Shows the selected level on the new game button.
	/// </summary>
	public void UpdateQuickMenu()
	{
		NewGameButton.Text = Master.SelectedLevelName;
	}

	/// <summary>
	/// Shows the leaderboard of the platform's game service.
	/// </summary>
	public void loadLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}
}
