/*
 * Tapping the grill adds the wrench to the magnet mop entity's objects and hides the grill.
 */
using UnityEngine;

public class Level063Grill : TapBehaviour
{
    public Entity magnetMop;
    public Transform wrench;

    public override void OnTap(Vector2 tapPosition)
    {
        magnetMop.objects.Add(wrench);
        AudioManager.Instance.PlaySound("MetalHit");
        gameObject.SetActive(false);
        enabled = false;
    }
}
