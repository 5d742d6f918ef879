/*
 * A tap reveals the key and turns off the bag's collider and component, so the bag works once. The
 * smoke turns its collider on after the smoke clears.
 */
using UnityEngine;
using DG.Tweening;

public class Level096Bag : TapBehaviour
{
    public Transform key;

    private Collider2D bagCollider;

    private void Start()
    {
        bagCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Magic");
        key.gameObject.SetActive(true);
        bagCollider.enabled = false;
        enabled = false;
    }
}
