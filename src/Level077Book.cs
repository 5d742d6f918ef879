/*
 * A draggable book. When it is used on a shelf place, it swaps with the book already there through
 * Level077BookPlace, tweens onto the new spot and makes that spot its reset position. If the new
 * place is one of its winning places, it asks the shelf to check for victory.
 */
using UnityEngine;
using DG.Tweening;

public class Level077Book : MonoBehaviour
{
    public Transform currPlace;
    public Transform[] winningPlaces;

    public Level077Shelf сontroller;

    private Entity e;
    private Collider2D bookCollider;

    void Start()
    {
        e = GetComponent<Entity>();
        e.IsDestroy = false;
        e.onUse.AddAction(OnBookUse);
        bookCollider = GetComponent<Collider2D>();
    }

    void OnBookUse()
    {
        AudioManager.Instance.PlaySound("Tap");

        // ObjectPlaced must run first, because it updates currPlace, which the loop below reads.
        e.GetUsedObject().GetComponent<Level077BookPlace>().ObjectPlaced(this);
        transform.DOMove(e.GetUsedObject().position, 0.3f);
        // Updating startPosition makes a later reset return the book to its new slot, not to its
        // old one.
        e.startPosition = e.GetUsedObject().position;

        for (int i = 0; i < winningPlaces.Length; i++)
        {
            // With duplicate entries in winningPlaces, CheckVictory would be called once per
            // matching entry.
            if (currPlace == winningPlaces[i])
            {
                сontroller.CheckVictory();
            }
        }
    }

    public void DeactivateCollider()
    {
        bookCollider.enabled = false;
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }
}
