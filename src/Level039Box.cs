/*
 * Holds the box puzzle. A tap toggles the board in or out. OpenBox waits 0.8 seconds, then hides
 * the board and the closed box and reveals the key. Using the key fades in the door, completes the
 * level and deactivates this object.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level039Box : TapBehaviour
{
    public GameObject board;
    public GameObject box;
    public GameObject key;
    /// <summary>
    /// Level039Knob increments this, and OpenBox is called when it reaches 3.
    /// </summary>
    public int openedLocks;

    public LocationController controller;
    public SpriteRenderer openedDoor;
    public SpriteRenderer openedBox;
    public Collider2D boxCollider;

    bool isBoardShown = false;

    void Start()
    {
        key.GetComponent<Entity>().onUse.AddAction(OnKeyUse);
    }

    void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });

        gameObject.SetActive(false);
        enabled = false;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");

        // The board and the box collider are always kept in opposite states, and the flag flips
        // after the swap.
        if (isBoardShown) {
            board.SetActive(false);
            boxCollider.enabled = true;
        } else {
            board.SetActive(true);
            boxCollider.enabled = false;
        }

        isBoardShown = !isBoardShown;
    }

    public void OpenBox()
    {
        AudioManager.Instance.PlaySound("Magic");

        StartCoroutine(Open());
    }

    IEnumerator Open()
    {
        yield return new WaitForSeconds(0.8f);

        board.SetActive(false);

        box.SetActive(false);
        openedBox.enabled = true;

        // The key's renderer and collider are both off until now, so the key is neither visible
        // nor usable before the box opens.
        key.GetComponent<SpriteRenderer>().enabled = true;
        key.GetComponent<Collider2D>().enabled = true;
    }
}
