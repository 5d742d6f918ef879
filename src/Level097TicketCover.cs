/*
 * A left slide on the cover fades it out over 0.55 s and disables its collider and component, so
 * it opens only once. Its collider is enabled by the lighter after newCover has faded in.
 */
using UnityEngine;
using DG.Tweening;

public class Level097TicketCover : MonoBehaviour
{
    private Collider2D coverCollider;
    private SpriteRenderer sprite;
    private SlideBehaviours behaviour;

    private void Start()
    {
        coverCollider = GetComponent<Collider2D>();
        sprite = GetComponent<SpriteRenderer>();
        behaviour = GetComponent<SlideBehaviours>();
        behaviour.onLeftSlide.AddAction(OpenTicket);
    }

    private void OpenTicket()
    {
        sprite.DOFade(0f, 0.55f);
        AudioManager.Instance.PlaySound("Paper");
        coverCollider.enabled = false;
        enabled = false;
    }
}
