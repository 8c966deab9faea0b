/*
 * On Start, asks Unity to unload assets that are no longer referenced.
 */
using UnityEngine;

public class MaterialQualityLoader : MonoBehaviour
{
	
	public string MaterialQualityLow;
	public string MaterialQualityMedium;
	public string MaterialQualityHigh;

	public MaterialQualityLoader()
		: base()
	{
	}
	
	void Start()
	{
		Resources.UnloadUnusedAssets();
	}
}
