/*
 * A draggable weight for the scales. Using it on the scales snaps it to the target and adds its
 * weight to the scales' total, and starting a drag takes the weight back off. isOnscales makes
 * sure each placement is counted once and each removal only after a placement.
 */
using UnityEngine;

public class Level066Object : MonoBehaviour
{
    public int weight;
    public Level066Scales scales;
    private bool isOnscales;
    private Entity entity;

    void Start()
    {
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;
        entity.minDistanceToUse = 1f;
        entity.onUse.AddAction(PutOnScales);
        entity.onBeginDrag.AddAction(TakeOff);
    }

    private void TakeOff()
    {
        if (isOnscales)
        {
            scales.PutObject(weight, false);
            isOnscales = false;
        }
    }

    private void PutOnScales()
    {
        transform.position = entity.GetUsedObject().position;
        if (!isOnscales)
        {
            scales.PutObject(weight, true);
            isOnscales = true;
        }
    }
}
