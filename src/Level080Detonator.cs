/*
 * A detonator that can be tapped only once three repairs are done and its wire is free. AddRepair
 * and ChangeCollider each turn the collider on when both conditions hold. A tap pushes the handle,
 * flashes an explosion, hides the exploding objects and the detonator, fades the doors in and
 * completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level080Detonator : TapBehaviour
{
	public bool isFree;
    public Transform handle;
    public GameObject[] explodingObjects;
    public SpriteRenderer doors;
    public SpriteRenderer explosion;

    public LocationController controller;

    private int repairs;
    private Collider2D detonatorCollider;

    void Start()
    {
        detonatorCollider = GetComponent<Collider2D>();
    }

    public void AddRepair()
    {
        repairs++;

        // If the third repair arrives while isFree is false, the collider stays off; a later
        // ChangeCollider(true) turns it on because repairs is already 3.
        if(repairs == 3 && isFree)
        {
            detonatorCollider.enabled = true;
        }
    }

    public void ChangeCollider(bool isActivate)
    {
        if (isActivate)
        {
            if(repairs == 3)
            {
                detonatorCollider.enabled = true;
            }
			isFree = true;
        }
        else
        {
            // Turning off always wins, whatever the repair count.
            detonatorCollider.enabled = false;
			isFree = false;
        }
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider goes off first, so a second tap cannot restart the sequence.
        detonatorCollider.enabled = false;

        // Chain: 0.5 s handle, 0.15 s flash in, 1 s flash out, then 0.5 s doors before the level
        // completes.
        handle.DOLocalMoveY(0.45f, 0.5f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Explosion");
            explosion.DOFade(1, 0.15f).OnComplete(() =>
            {
                explosion.DOFade(0, 1).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Unlock");
                    doors.DOFade(1, 0.5f).OnComplete(() =>
                    {
                        controller.CompleteLevel(true); enabled = false;
                    });
                });

                // These run as soon as the flash is at full strength, while the flash is still
                // fading out.
                for (int i = 0; i < explodingObjects.Length; i++)
                {
                    explodingObjects[i].SetActive(false);
                }

                gameObject.SetActive(false);
            });
        });
    }
}
