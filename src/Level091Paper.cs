/*
 * Tapping the paper disables its collider and moves and turns it to finishPos over half a second.
 * When the rotation ends, it fades its own sprite out, fades the floor paper in, and adds the
 * floor paper to the paint entity's objects.
 */
using DG.Tweening;
using UnityEngine;

public class Level091Paper : TapBehaviour
{    
    public Entity paint;
    public Transform finishPos;
    public SpriteRenderer floorPaper;
    

    Collider2D paperCollider;

    SpriteRenderer paperSprite;
    // Start is called before the first frame update
    void Start()
    {        
        paperCollider = GetComponent<Collider2D>();

        paperSprite = GetComponent<SpriteRenderer>();
    }

    

    public override void OnTap(Vector2 tapPosition)
    {
        paperCollider.enabled = false;

        AudioManager.Instance.PlaySound("Paper");
        transform.DOMove(finishPos.position, 0.5f);
        transform.DORotate(finishPos.eulerAngles, 0.5f).OnComplete(() => {
            floorPaper.DOFade(1, 0.1f);
            paperSprite.DOFade(0, 0.1f);

            paint.objects.Add(floorPaper.transform);
        });
    }
     
}
