/*
 * Swaps animals between places. The animal already here moves to the dropped animal's old place,
 * and that place records it. Then the dropped animal takes this place.
 */
using UnityEngine;

public class Level040Place : MonoBehaviour
{
    public Transform currAnimal;

    public void AnimalPlaced(Level040Animal animal)
    {
        // Every step before the last uses the dropped animal's old place, which is why currPlace
        // is overwritten only at the end.
        currAnimal.position = animal.currPlace.position;
        currAnimal.GetComponent<Entity>().startPosition = animal.currPlace.position;
        currAnimal.GetComponent<Level040Animal>().currPlace = animal.currPlace;
        animal.currPlace.GetComponent<Level040Place>().currAnimal = currAnimal;

        currAnimal = animal.GetComponent<Transform>();
        animal.currPlace = GetComponent<Transform>();
    }
}
