/*
 * Adds tab order, a start-enabled state and a focus flag to AnElement; AnMenuController orders
 * controls by TabOrder and calls GotFocus and LostFocus on them.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AnControl : AnElement
{
	public int TabOrder = 0;
	public bool StartEnabled = true;
	public float EnabledAlpha = 1;
	public float DisabledAlpha = 0.5f;

	[HideInInspector]
	public bool Focused = false;

    protected bool controlEnabled = false;
	public SlidePanelBase slidePanel;
	
	public AnControl()
		: base()
	{
	}
	
	public override void Start()
	{

		base.Start();
		ControlEnabled = StartEnabled;
		
		// In that XPeria mode, a control that also has a Slider starts focused.
		if( this.GetComponent<Slider>() != null && Master.XPeria == XPeria.PLAY )
			Focused = true;
	}

	public bool ControlEnabled
	{
	    set
	    {
	        controlEnabled = value;
	    }
	}

	protected virtual void OnEnable()
	{

	}

	protected virtual void OnDisable()
	{

	}
	
	public virtual void GotFocus()
	{
		Focused = true;
	}
	
	public virtual void LostFocus()
	{
		Focused = false;
	}
}
