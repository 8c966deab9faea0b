/*
 * Sets the look and clickability of one aircraft slot each time it is enabled, from the entry in
 * Master.AircraftsAvailable whose Id matches AircraftItemID.
 */
using UnityEngine;


public class AircraftItemControl : MonoBehaviour
{
    public Texture BoxAvailable;
    public Texture BoxBuy;

    public string AircraftItemID;

    AircraftItem aircraftItem;

    void OnEnable()
    {
        // The loop does not break, so if several entries share the id, the last one wins.
        foreach (AircraftItem item in Master.AircraftsAvailable)
        {
            if (AircraftItemID == item.Id)
            {
                aircraftItem = item; 
            }
        }


        if (ReferenceEquals(aircraftItem, null))
        {
            // With no match, only the literal id "null" is shown as purchasable; any other
            // unmatched id leaves the texture and collider as they were.
            if (AircraftItemID == "null")
            {
                GetComponent<AnTextureControl>().Texture = BoxBuy;
                GetComponent<BoxCollider>().enabled = true;
            }         
        }
        else
        {
            if (aircraftItem.IsAvailable())
            {
                GetComponent<AnTextureControl>().Texture = BoxAvailable;
                // Turning the collider off stops clicks on an aircraft that is already available.
                GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                GetComponent<AnTextureControl>().Texture = BoxBuy;
                GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
}
