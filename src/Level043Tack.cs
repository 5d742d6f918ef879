/*
 * Tack entity that becomes reachable after the box is done; using it swaps the closed plate sprite
 * for the open one and makes the fire a target for the extinguisher.
 */
using UnityEngine;

public class Level043Tack : MonoBehaviour
{
    public SpriteRenderer open;
    public SpriteRenderer close;
    public SpriteRenderer shadow;
    public Transform fire;
    public Entity extinguisher;

    private void Start()
    {
        Entity e = GetComponent<Entity>();
        e.minDistanceToUse = 1f;
        // The shadow hides while the tack is dragged and comes back when the entity resets.
        e.onBeginDrag.AddAction(delegate ()
        {
            shadow.enabled = false;
        });
        e.onReset.AddAction(delegate ()
        {
            shadow.enabled = true;
        });
        e.onUse.AddAction(OpenPlate);
    }

    void OpenPlate()
    {
        close.enabled = false;
        open.enabled = true;
        AudioManager.Instance.PlaySound("Lever_2");
        extinguisher.objects.Add(fire);
        // Switched off after its single use.
        enabled = false;
    }
}
