/*
 * Each tap shakes the picture and plays a knock. The third tap slides the key to a fixed spot and
 * disables the picture. When the slide ends, the key's new position becomes its entity start
 * position and the key's collider is enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level065Picture : TapBehaviour
{
    public Collider2D key;
    private int taps;
    private Entity keyEntity;
    private Collider2D picCollider;

    void Start()
    {
        picCollider = GetComponent<Collider2D>();
        keyEntity = key.GetComponent<Entity>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        taps++;
        transform.DOShakeScale(0.3f, new Vector3(0.1f, 0.1f, 0));
        AudioManager.Instance.PlaySound("HitWood");
        if (taps == 3)
        {
            key.transform.DOMove(new Vector3(1.975f, 0.5f, -0.03f), 0.5f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Magic");
                // Records the spot the key came to rest on as the entity's start position.
                keyEntity.startPosition = key.transform.position;
                key.enabled = true;
            });
            picCollider.enabled = false;
            enabled = false;
        }
    }
}
