using UnityEngine;

/// <summary>
/// The aircraft menus' own part: their controls by name.
/// </summary>
public class AircraftInfoController_f18 : MonoBehaviour
{
	/// <summary>
	/// The control of that name in the active menu of the active AnMenuController, shown yet or not.
	/// </summary>
	public AnTextureControl GetControl( string Name )
	{
		AnMenuController menus = AnMenuController.ActiveMenuController;
		foreach( AnTextureControl control in menus.GoMenus.Find( menu => menu.name == menus.ActiveMenu ).GetComponentsInChildren<AnTextureControl>( true ) )
			if( control.name == Name )
				return control;
		return null;
	}
}
