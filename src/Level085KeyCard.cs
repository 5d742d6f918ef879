/*
 * Handles a key card that is used twice. The first use wipes the mud, sends the card back to where
 * it started and points it at the door lock. The second use opens the doors and completes the
 * level.
 */
using DG.Tweening;
using UnityEngine;

public class Level085KeyCard : MonoBehaviour
{
    public SpriteRenderer mud;
    public SpriteRenderer whipedDirt;
    public SpriteRenderer doorLock;
    public SpriteRenderer doors;
    public LocationController controller;
    
    /// <summary>
    /// Picks which of the two uses OnCardUse performs: false before the wipe, true after it.
    /// </summary>
    private bool isClean;
    private Entity cardEntity;
    private Collider2D cardCollider;

    private void Start()
    {
        cardEntity = GetComponent<Entity>();
        cardEntity.IsDestroy = false;
        cardEntity.onUse.AddAction(OnCardUse);
        cardCollider = GetComponent<Collider2D>();
    }

    private void OnCardUse()
    {
        // The collider stays off during the return tween and comes back only in its OnComplete, so
        // the card can't be used again while it is moving.
        cardCollider.enabled = false;
        if (!isClean)
        {
            isClean = true;
            transform.position = whipedDirt.transform.position;
            AudioManager.Instance.PlaySound("Cleaning");
            mud.DOFade(0, 0.2f);
            whipedDirt.DOFade(1, 0.2f);
            transform.DOMove(cardEntity.startPosition, 0.8f)
                .OnComplete(() => { cardCollider.enabled = true; });
            // Replaces the card's target list with only the door lock, so the second use can
            // happen only on the lock.
            cardEntity.objects.Clear();
            cardEntity.objects.Add(doorLock.transform);
            return;
        }

        // This is reached only on the second use, after isClean has been set.
        doorLock.enabled = false;
        AudioManager.Instance.PlaySound("Access");
        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
        gameObject.SetActive(false);
        enabled = false;
    }
}
