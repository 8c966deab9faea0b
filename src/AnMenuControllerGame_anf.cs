/*
 * A menu controller whose Start and click handlers are all empty, so a message naming one of these
 * handlers finds a receiver that does nothing.
 */
using UnityEngine;

public class AnMenuControllerGame_anf : AnMenuController {

	public Texture TextureStar;
	public Texture TextureStar_sel;

	public AnMenuControllerGame_anf()
		: base()
	{
	}

	/// <summary>
	/// Replaces the base Start with an empty body.
	/// </summary>
	protected override void Start() {
	}

	private void resetClick() { }
	private void pilotintronextClick() { }
	private void calibrateClick() { }
	private void restartClick() { }
	private void endClick() { }
	private void resumeClick() { }
	private void scenario6backClick() { }
	private void nextClick() { }
	private void setupbackClick() { }
	private void setupandroid_backClick() { }
	private void scenario_createClick() { }
	private void scenario_editClick() { }
	private void scenario_saveClick() { }
	private void scenario_cancelClick() { }
	private void scenario_deleteClick() { }
	private void scenario_playClick( string Level ) { }
	private void tutorial_playClick() { }
	private void mission_playClick( string Level ) { }
	private void scenario_uploadClick() { }
	private void scenario_downloadClick() { }
	private void scenario_selectedClick() { }
	private void loadLeaderboardClick() { }
	private void editscenario1NextClick() { }
	private void searchClick() { }

	/// <summary>
	/// Empty here, so entering a menu needs no extra setup for this controller.
	/// </summary>
	private void MenuEnable( string Menu )
	{
	}

	private void rateClick( string Value ) { }
}
