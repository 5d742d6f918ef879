/*
 * When the truck's drag behaviour reports completion, every nut is added to the wrench entity's
 * objects, and the truck's collider and this component are disabled.
 */
using UnityEngine;

public class Level063Truck : MonoBehaviour
{
    public Transform[] nuts;
    public Entity wrench;

    DragBehaviours behaviour;
    Collider2D truckCollider;

	void Start ()
    {
        truckCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<DragBehaviours>();
        behaviour.onComplete.AddAction(() => 
        {
            for (int i = 0; i < nuts.Length; i++)
            {
                wrench.objects.Add(nuts[i]);
            }
            truckCollider.enabled = false;
            enabled = false;
        });
	}
}
