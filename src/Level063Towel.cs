/*
 * Tapping the towel enables the magnet's collider and hides the towel.
 */
using UnityEngine;

public class Level063Towel : TapBehaviour
{
    public Collider2D magnet;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Magic");
        magnet.enabled = true;
        gameObject.SetActive(false);
        enabled = false;
    }
}
