using UnityEngine;
using DG.Tweening;

/// <summary>
/// Animal that swaps places with the animal at its drop target.
/// </summary>
public class Level040Animal : MonoBehaviour
{
    public Transform currPlace;
    public Transform winningPlace;
    public Level040Controller controller;

    Entity e;
    Collider2D animalCollider;

    void Start()
    {
        e = GetComponent<Entity>();
        // Kept alive after use so it can be moved again.
        e.IsDestroy = false;
        e.onUse.AddAction(OnAnimalUse);
        animalCollider = GetComponent<Collider2D>();
    }

    void OnAnimalUse()
    {
        AudioManager.Instance.PlaySound("Tap");
        Transform place = e.GetUsedObject();
        // The swap reads the old currPlace, so it runs before the win check.
        place.GetComponent<Level040Place>().AnimalPlaced(this);
        transform.DOMove(place.position, 0.3f);
        e.startPosition = place.position;
        if (currPlace == winningPlace) {
            controller.CheckVictory();
        }
    }

    public void Deactivate()
    {
        animalCollider.enabled = false;
        enabled = false;
    }
}
