/*
 * Draggable plate for the swapping puzzle: using it on a place swaps it with that place's plate,
 * slides it there and asks the controller to check for a win.
 */
using UnityEngine;
using DG.Tweening;

public class Level046Plate : MonoBehaviour
{
    Entity e;
    public Transform currPlace;
    public Transform winningPlace;
    public Level046Controller сontroller;
    Collider2D plateCollider;

    void Start ()
    {
        e = GetComponent<Entity>();
        e.IsDestroy = false;
        e.onUse.AddAction(OnPlateUse);
        plateCollider = GetComponent<Collider2D>();
    }

    void OnPlateUse()
    {
        AudioManager.Instance.PlaySound("Tap");
        // ObjectPlaced updates currPlace before the comparison below, so the check sees the new
        // place.
        e.GetUsedObject().GetComponent<Level046Place>().ObjectPlaced(this);
        transform.DOMove(e.GetUsedObject().position, 0.3f);
        // The plate's start position now matches its new place.
        e.startPosition = e.GetUsedObject().position;
        if (currPlace == winningPlace)
        {
            сontroller.CheckVictory();
        }
    }

    public void DeactivateCollider()
    {
        plateCollider.enabled = false;
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }
}
