/*
 * Runs the barrel explosion once the lantern is used on it. The fire fades in and the sparks play;
 * after 2.4 seconds the fire, sparks, rope and barrel sprite are removed while the explosion
 * flashes. After another 1.5 seconds the door fades in and the level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level038Barrel : MonoBehaviour {
    public Entity lantern;
    public SpriteRenderer explosion;
    public SpriteRenderer openedDoor;
    public Level038Rope rope;
    public LocationController controller;
    public ParticleSystem sparks;
    public GameObject fire;
    /// <summary>
    /// Both are cached in Start from the fire object, and OnLanternUse depends on them.
    /// </summary>
    Animator fireAnim;
    SpriteRenderer fireSprite;

    void Start()
    {
        lantern.onUse.AddAction(OnLanternUse);
        fireSprite = fire.GetComponent<SpriteRenderer>();
        fireAnim = fire.GetComponent<Animator>();
    }

    void OnLanternUse()
    {
        fireSprite.DOFade(1f, 0.1f);
        fireAnim.SetTrigger("isFire");
        sparks.Play();
        AudioManager.Instance.PlaySound("FiringWood");

        StartCoroutine(BarrelExplode());
    }

    IEnumerator BarrelExplode()
    {
        yield return new WaitForSeconds(2.4f);
        fire.SetActive(false);
        sparks.Stop();
        rope.Deactivate();
        GetComponent<SpriteRenderer>().enabled = false;

        AudioManager.Instance.PlaySound("Explosion");
        // The flash fades in over 0.1 seconds and out over 1.2, which is 1.3 seconds in total, so
        // it is gone before the door step 1.5 seconds later.
        explosion.DOFade(1f, 0.1f).OnComplete(() => {
            explosion.DOFade(0f, 1.2f);
        });

        yield return new WaitForSeconds(1.5f);

        AudioManager.Instance.PlaySound("Unlock");

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });
        gameObject.SetActive(false);
        enabled = false;
    }
}
