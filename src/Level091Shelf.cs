/*
 * Tapping the shelf disables its collider and slides it to finishPos.
 */
using DG.Tweening;
using UnityEngine;

public class Level091Shelf : TapBehaviour
{    
    public Transform finishPos;

    public Transform location;
    public Collider2D paint;

    Entity paintEntity;

    Collider2D shelfCollider;
    // Start is called before the first frame update
    void Start()
    {        
        shelfCollider = GetComponent<Collider2D>();

        paintEntity = paint.GetComponent<Entity>();
    }    

    public override void OnTap(Vector2 tapPosition)
    {
        shelfCollider.enabled = false;
        AudioManager.Instance.PlaySound("DragWood");
        transform.DOMove(finishPos.position, 0.7f).OnComplete(() => {
            paint.transform.SetParent(location);
            paint.enabled = true;
            // Reset after reparenting so the entity's start position matches where the paint now
            // sits.
            paintEntity.startPosition = paint.transform.position;
        });
    }
     
}
