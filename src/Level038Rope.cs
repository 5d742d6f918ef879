/*
 * Drives the rope chain. Tapping this object raises the hidden rope and then enables its collider,
 * and dragging that rope to completion reveals the coil rope. Using the coil swaps it for the wick
 * and lets the lantern target the fire. The knife calls OpenBarrel and the barrel calls
 * Deactivate.
 */
using UnityEngine;
using DG.Tweening;

public class Level038Rope : TapBehaviour
{
    public GameObject hiddenRope;
    public GameObject coilRope;
    public GameObject wickRope;
    public GameObject lantern;
    public Transform fire;
    public Transform barrel;

    void Start()
    {
        hiddenRope.GetComponent<DragBehaviours>().onComplete.AddAction(OnRopePulled);
        Entity entity = coilRope.GetComponent<Entity>();
        entity.onUse.AddAction(OnRopeUsed);
        entity.minDistanceToUse = 1f;
    }

    void OnRopeUsed()
    {
        AudioManager.Instance.PlaySound("Magic");

        coilRope.SetActive(false);
        wickRope.SetActive(true);
        wickRope.GetComponent<SpriteRenderer>().DOFade(1f, 0.5f);
        lantern.GetComponent<Entity>().objects.Add(fire);
    }

    void OnRopePulled()
    {
        AudioManager.Instance.PlaySound("Magic");

        hiddenRope.SetActive(false);
        // The coil fades in and becomes usable only after the hidden rope has been pulled out.
        coilRope.GetComponent<SpriteRenderer>().DOFade(1f, 0.5f);
        coilRope.GetComponent<Collider2D>().enabled = true;
    }

    public void OpenBarrel()
    {
        coilRope.GetComponent<Entity>().objects.Add(barrel);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider is turned off first, so the tap is handled once.
        GetComponent<Collider2D>().enabled = false;

        hiddenRope.GetComponent<Transform>().DOMoveY(3.25f, 0.5f).OnComplete(() => {
            hiddenRope.GetComponent<Collider2D>().enabled = true;
        });

        AudioManager.Instance.PlaySound("Magic");
    }
}
