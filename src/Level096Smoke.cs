/*
 * When the scrub behaviour reports the smoke as scrubbed, the smoke fades out over 0.3 s. Only
 * after that fade ends is the bag's collider enabled and the smoke hidden, so the bag cannot be
 * tapped through visible smoke.
 */
using UnityEngine;
using DG.Tweening;

public class Level096Smoke : MonoBehaviour
{
    public Collider2D bag;

    private SpriteRenderer smokeSprite;
    private ScrubBehaviour behaviour;

    void Start()
    {
        smokeSprite = GetComponent<SpriteRenderer>();
        behaviour = GetComponent<ScrubBehaviour>();
        behaviour.onScrubed.AddAction(Clear);
    }

    void Clear()
    {
        AudioManager.Instance.PlaySound("Magic");
        smokeSprite.DOFade(0f, 0.3f).OnComplete(() => {
            bag.enabled = true;
            gameObject.SetActive(false);
            enabled = false;
        });
    }
}
