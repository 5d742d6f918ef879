/*
 * Putty entity that wipes away one wall piece per use: it jumps beside the piece, fades it out,
 * sweeps left across it, then returns to its start.
 */
using UnityEngine;
using DG.Tweening;

public class Level048Putty : MonoBehaviour
{
    Entity entity;
    Collider2D puttyCollider;
    int counter;

    private void Start()
    {
        puttyCollider =  GetComponent<Collider2D>();
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;
        entity.minDistanceToUse = 1;
        entity.onUse.AddAction(OnUse);
    }

    void OnUse()
    {
        counter++;
        puttyCollider.enabled = false;
        Transform wall = entity.GetUsedObject();
        transform.position = new Vector3(wall.position.x+0.5f, wall.position.y, -0.01f);
        wall.GetComponent<SpriteRenderer>().DOFade(0, 0.8f);
        // Removing the piece from the targets stops it being used again.
        entity.objects.Remove(wall);
        AudioManager.Instance.PlaySound("DragWoodLooped");
        transform.DOMoveX(entity.GetUsedObject().position.x-0.5f, 0.8f).OnComplete(delegate()
        {
            transform.DOMove(entity.startPosition, 0.5f).OnComplete(delegate ()
            {
                // After the eighth use the collider stays off, ending the task.
                if (counter < 8)
                {
                    puttyCollider.enabled = true;
                }
            });
        });
        
    }
}
