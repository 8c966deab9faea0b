/*
 * A scene element whose Start is empty, adding only a few fields to AnElement.
 */
using UnityEngine;

public class MapCamera : AnElement {
	public GameObject MessageGo;

	Transform target;
	Projector projector;
	
	public MapCamera()
		: base() {
	}
	
	public override void Start ()
	{
	}
}
