using UnityEngine;

/// <summary>
/// An aircraft of the selection menus. It is owned once Master.LevelReached reaches its level, or
/// once it is stored as owned under its Id.
/// </summary>
public class AircraftItem
{
	public string Id;
	public string Name;
	public int Level;
	public string ImageName;
	public string SmallImageName;

	public AircraftItem( string id, string name, int level, string imageName, string smallImageName )
	{
		Id = id;
		Name = name;
		Level = level;
		ImageName = imageName;
		SmallImageName = smallImageName;
	}

	public bool IsAvailable()
	{
		return Master.LevelReached >= Level || PlayerPrefsX.GetBool( Id );
	}

	public Texture GetImage()
	{
		return Resources.Load( ImageName ) as Texture;
	}
}
