/*
 * A foot that, once used, snaps to finishPos, shows the code sprite, and switches from entity use
 * to dragging.
 */
using DG.Tweening;
using UnityEngine;

public class Level091Foot : MonoBehaviour
{
    public Transform finishPos;

    public SpriteRenderer code;

    Entity footEntity;

    Collider2D footCollider;

    DragBehaviours behaviour;
    // Start is called before the first frame update
    void Start()
    {        
        footEntity = GetComponent<Entity>();
        footEntity.onUse.AddAction(OnUse);
        footEntity.IsDestroy = false;

        footCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<DragBehaviours>();
    }

    void OnUse()
    {
        transform.position = finishPos.position;
        AudioManager.Instance.PlaySound("WoodDrop");
        code.DOFade(1, 0.2f);
        footEntity.enabled = false;
        behaviour.enabled = true;

        // Complete is subscribed here rather than in Start, so finishing the drag is only handled
        // after the foot has been used.
        behaviour.onComplete.AddAction(Complete);
    }

    void Complete()
    {
        footCollider.enabled = false;
        enabled = false;
    }
     
}
