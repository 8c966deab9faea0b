/*
 * A button that plays the sound named by ActionParameter when it starts and otherwise clicks as
 * AnButton does.
 */
using UnityEngine;

public class AnButtonSound : AnButton {

	public  AnButtonSound()
		:base()
	{
	}
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	public override void Start()
	{
		base.Start();	
		playSound(ActionParameter);	
	}


	public override void Click()
	{
        base.Click();
	}
}
