/*
 * When scrubbing finishes, the mud fades out over 0.5 seconds and this object's collider and
 * script are turned off.
 */
using UnityEngine;
using DG.Tweening;

public class Level039Mud : MonoBehaviour
{
    public SpriteRenderer mud;

    void Start()
    {
        GetComponent<ScrubBehaviour>().onScrubed.AddAction(() => {
            GetComponent<Collider2D>().enabled = false;
            mud.DOFade(0f, 0.5f);
            enabled = false;
        });
    }
}
