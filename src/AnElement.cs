/*
 * Base of the menu widgets. On Awake it shows or hides its object according to per-platform flags,
 * and InitializePlatform swaps box colliders on Android and iPhone.
 */
using UnityEngine;

public class AnElement : MonoBehaviour
{
    public bool PlatformIOS;
    public bool PlatformANDROID;
    public bool PlatformSTANDALONE;

	public eAnControlScaleType ScaleType = eAnControlScaleType.REGULAR;
	public eAnControlAlign Align = eAnControlAlign.NO_ALIGN;
	public eAnControlVAlign VAlign = eAnControlVAlign.NO_ALIGN;
	public float ScaleFactor = -1;
	public float ScaleTabletFactor = 0;
	public float Offset = 0;
	public float VOffset = 0;
	protected float scale;

	public AnElement() {
	}

	protected virtual void Awake () {
		// The three checks are separate, so on a platform none of them names, such as the editor,
		// the object keeps its active state. An object turned off here gets no Start call while it
		// stays inactive.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			this.gameObject.SetActive(PlatformIOS);
		}
		if(Application.platform == RuntimePlatform.Android){
			this.gameObject.SetActive(PlatformANDROID);
		}
		if(Application.platform == RuntimePlatform.WindowsPlayer ||
		   Application.platform == RuntimePlatform.WindowsWebPlayer ||
		   Application.platform == RuntimePlatform.OSXPlayer ||
		   Application.platform == RuntimePlatform.OSXWebPlayer){
			this.gameObject.SetActive(PlatformSTANDALONE);
		}
	}
	
	protected void InitializePlatform()
	{
         // Any Collider counts here, but only a BoxCollider is changed below.
         bool hasCollider = (this.GetComponent<Collider>() != null);
         //Initialize based on the platform!
         if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
         {
             if(hasCollider)
             {
                BoxCollider BoxCollider = GetComponent<BoxCollider>();  
                if (BoxCollider != null)
                {
                    // The new collider is added before the old one is destroyed, because its
                    // center and size are computed from the old one. For example, center (0,0,0)
                    // and size (1,1,1) give center (0,-2.9,0) and size (2,6,1): twice as wide, six
                    // times as tall and lower.
                    BoxCollider VirtualBoxCollider = gameObject.AddComponent<BoxCollider>();
                    
                    VirtualBoxCollider.center = new Vector3(BoxCollider.center.x, BoxCollider.center.y - 2.9f, BoxCollider.center.z);
                    VirtualBoxCollider.size = new Vector3(BoxCollider.size.x * 2, BoxCollider.size.y * 6, BoxCollider.size.z);

                    Destroy(BoxCollider);
                }
             }
        }
        else
        {
            //Enable the virtual collider!
            if(hasCollider)
            {
                // Of all box colliders on the object, the last one listed is the one enabled.
                Component[] components = GetComponents<Component>();
                BoxCollider virtualBoxCollider = null;
                foreach(Component comp in components)
                {
                    if(comp is BoxCollider)
                        virtualBoxCollider = comp as BoxCollider;
                }
                if(virtualBoxCollider != null)
                {
                    virtualBoxCollider.enabled = true;
                }
            }   
        }
    }

	public virtual void Start()
	{
		
	}

}
