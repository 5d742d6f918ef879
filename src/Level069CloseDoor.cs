/*
 * One tap shows the board, plays a tap sound, and then disables the collider and the component so
 * it fires only once.
 */
using DG.Tweening;
using UnityEngine;

public class Level069CloseDoor : TapBehaviour
{
    public GameObject board;
    private Collider2D doorCollider;

    void Start()
    {
        doorCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        board.SetActive(true);
        doorCollider.enabled = false;
        AudioManager.Instance.PlaySound("Tap");
        enabled = false;
    }
}
