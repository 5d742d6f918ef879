/*
 * When the attached ScrubBehaviour reports the tape as scrubbed, fades the sprite out over 0.5 s
 * and then deactivates the object.
 */
using DG.Tweening;
using UnityEngine;

public class Level067Tape : MonoBehaviour
{
    private ScrubBehaviour behaviour;
    private SpriteRenderer tapeSprite;

    void Start()
    {
        tapeSprite = GetComponent<SpriteRenderer>();
        behaviour = GetComponent<ScrubBehaviour>();
        behaviour.onScrubed.AddAction(OnScrubed);
    }

    private void OnScrubed()
    {
        tapeSprite.DOFade(0, 0.5f).OnComplete(() =>
        {
            gameObject.SetActive(false);
            enabled = false;
        });
    }
}
