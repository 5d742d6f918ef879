/*
 * A left slide tweens this object to a fixed world position over 0.3 seconds and plays a drop
 * sound when it lands. Its collider then turns off, so it cannot be slid again.
 */
using UnityEngine;
using DG.Tweening;

public class Level077Cover : MonoBehaviour
{

    private Collider2D bookCollider;
    private SlideBehaviours behaviour;

    void Start()
    {
        bookCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<SlideBehaviours>();
        behaviour.onLeftSlide.AddAction(DropBook);
    }

    void DropBook()
    {
        transform.DOMove(new Vector3(0.95f, -2.3f, -0.01f), 0.3f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("WoodDrop");
        });

        bookCollider.enabled = false;
    }
}
