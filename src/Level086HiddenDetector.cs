/*
 * A tap moves the hidden detector onto the real detector's position. It then swaps itself for that
 * detector and adds the display as a target for the battery.
 */
using DG.Tweening;
using UnityEngine;

public class Level086HiddenDetector : TapBehaviour
{
    public Entity battery;
    public Transform display;
    public Transform detector;

    private Collider2D detectorCollider;

    private void Start()
    {
        detectorCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Turning the collider off first stops a second tap from starting another move.
        detectorCollider.enabled = false;
        AudioManager.Instance.PlaySound("MenuClick");
        transform.DOMove(detector.position, 0.5f).OnComplete(() =>
        {
            gameObject.SetActive(false);
            detector.gameObject.SetActive(true);
            // The battery can be used on the display only after this swap.
            battery.objects.Add(display);
            enabled = false;
        });
    }
}
