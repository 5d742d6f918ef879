/*
 * Opens in two taps. The first tap slides the box to a fixed spot, and the collider stays off
 * until the slide finishes. The second tap reveals the stethoscope and the open sprite, then shuts
 * the box off for good.
 */
using DG.Tweening;
using UnityEngine;

public class Level065Box : TapBehaviour
{
    public GameObject stethoscope, open;
    private int taps;
    private Collider2D boxCollider;

    private void Start()
    {
        boxCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        taps++;
        // Turned off on every tap so nothing registers during the slide. Only the first tap's
        // tween turns it back on.
        boxCollider.enabled = false;
        if (taps == 1)
            transform.DOMove(new Vector3(0, -1.5f, -0.015f), 0.5f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("HitWood");
                boxCollider.enabled = true;
            });
        else
        {
            AudioManager.Instance.PlaySound("Magic");
            stethoscope.SetActive(true);
            open.SetActive(true);
            boxCollider.enabled = false;
            enabled = false;
        }
    }
}
