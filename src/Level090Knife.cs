/*
 * A knife that falls into reach after the phone is shaken and then cuts snowman pieces. Shake
 * completion runs DropKnife, which flips and lowers the knife, enables its collider and records
 * where it landed as its return spot. Each use in Cut slides the knife across the used object and
 * activates that object's snowman element. It then returns the knife, or hides it after the third
 * cut.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level090Knife : MonoBehaviour
{ 

    Entity knifeEntity;
    Collider2D knifeCollider;
    ShakePhoneBehaviours shakeBehaviour;
    /// <summary>
    /// Number of cuts so far; the knife is retired when this reaches 3.
    /// </summary>
    int counter;
    // Start is called before the first frame update
    void Start()
    {        
        knifeEntity = GetComponent<Entity>();
        knifeEntity.IsDestroy = false;
        knifeEntity.minDistanceToUse = 0.75f;
        knifeEntity.onUse.AddAction(Cut);

        knifeCollider = GetComponent<Collider2D>();

        shakeBehaviour = GetComponent<ShakePhoneBehaviours>();

        shakeBehaviour.onShakeComplete.AddAction(DropKnife);

    }

    void DropKnife()
    {
        transform.DOScaleY(-1, 0.3f);
        transform.DOMove(new Vector3(0, -0.8f, -0.25f), 1f).OnComplete(() => {
            // Snaps z to -0.059 after the tween, which ended at z -0.25, before saving this as the
            // start position.
            transform.position = new Vector3(0, -0.8f, -0.059f);
            knifeCollider.enabled = true;
            knifeEntity.startPosition = transform.position;
        });
    }

    void Cut()
    {
        counter++;
        AudioManager.Instance.PlaySound("Knife");
        knifeCollider.enabled = false;
        Vector3 pos = knifeEntity.GetUsedObject().position;
        transform.position = new Vector3(pos.x, pos.y, pos.z-0.01f);
        transform.DOMoveX(transform.position.x + 0.8f, 0.3f).OnComplete(() => {
            knifeEntity.GetUsedObject().GetComponent<Level090SnowmanElement>().Activate();
            if(counter == 3) {
                gameObject.SetActive(false);
                enabled = false;
            }
            else {
                transform.DOMove(knifeEntity.startPosition, 0.5f).OnComplete(() => {
                    knifeCollider.enabled = true;
                });
            }
        });
        knifeEntity.objects.Remove(knifeEntity.GetUsedObject());
    }
}
