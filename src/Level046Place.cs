/*
 * Place that swaps plates: the plate already here moves to the incoming plate's old place, and
 * both plates and places update their links.
 */
using UnityEngine;

public class Level046Place : MonoBehaviour
{
    public Transform currPlate;

    public void ObjectPlaced(Level046Plate plate)
    {
        // Example: plate A on P1 dropped on P2, which holds B, leaves B on P1 and A on P2.
        currPlate.position = plate.currPlace.position;
        currPlate.GetComponent<Entity>().startPosition = plate.currPlace.position;
        currPlate.GetComponent<Level046Plate>().currPlace = plate.currPlace;
        plate.currPlace.GetComponent<Level046Place>().currPlate = currPlate;
        currPlate = plate.GetComponent<Transform>();
        plate.currPlace = GetComponent<Transform>();
    }
}
