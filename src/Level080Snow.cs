/*
 * A snowball entity. When it is used on a pyramid, it snaps there, makes that spot its reset
 * position, leaves its old pyramid and joins the new one.
 */
using UnityEngine;

public class Level080Snow : MonoBehaviour
{
    public Entity snowEntity;

    public Level080Pyramid currPyramid;

    void Start()
    {
        snowEntity = GetComponent<Entity>();
        snowEntity.IsDestroy = false;
        snowEntity.minDistanceToUse = 1f;
        snowEntity.onUse.AddAction(PutSnow);
    }

    void PutSnow()
    {
        transform.position = snowEntity.GetUsedObject().position;
        snowEntity.startPosition = transform.position;
        // currPyramid must be set before the first use. Removing before adding keeps the old
        // pyramid's count and free list right even when the new target is a different pyramid.
        currPyramid.RemoveSnow(this);
        currPyramid = snowEntity.GetUsedObject().GetComponent<Level080Pyramid>();
        currPyramid.AddSnow(this);
        AudioManager.Instance.PlaySound("Tap");
    }
}
