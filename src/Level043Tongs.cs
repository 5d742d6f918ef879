/*
 * Tongs that carry the key to its final spot: using them on the key grips it, moves it across the
 * scene, leaves it under location and makes it usable. Tween callbacks chain these steps so each
 * starts only after the previous one ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level043Tongs : MonoBehaviour
{
    public Transform part;
    public Transform key;
    public Transform location;
    public GameObject shadow;
    public SpriteRenderer steam;
    Entity e;
    Entity keyEntity;
    SpriteRenderer keySprite;
    Collider2D keyCollider;
    Collider2D tongsCollider;

    private void Start()
    {
        keySprite = key.GetComponent<SpriteRenderer>();
        keyEntity = key.GetComponent<Entity>();
        keyCollider = key.GetComponent<Collider2D>();
        e = GetComponent<Entity>();
        e.minDistanceToUse = 1.2f;
        e.IsDestroy = false;
        e.onBeginDrag.AddAction(delegate ()
        {
            shadow.SetActive(false);
        });
        e.onReset.AddAction(delegate ()
        {
            shadow.SetActive(true);
        });
        e.onUse.AddAction(CoolKey);
        tongsCollider = GetComponent<Collider2D>();
    }

    void CoolKey()
    {
        tongsCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        shadow.SetActive(false);
        // Snaps the tongs to a fixed point by the key before parenting, so the key rides along
        // with every later move.
        transform.position = new Vector3(1.88f, -0.335f, -0.035f);
        key.SetParent(transform);
        part.DORotate(new Vector3(0, 0, 17.5f), 0.7f).OnComplete(delegate ()
        {
            transform.DOMove(new Vector3(-2.185f, 3.135f, -0.035f), 1).OnComplete(delegate ()
            {
                key.SetParent(location);
                // Records the key's resting spot under location as its start position.
                keyEntity.startPosition = key.position;
                gameObject.SetActive(false);
                steam.enabled = true;
                steam.DOFade(0, 1.5f);
                // The key is set to opaque white before its collider is enabled, which is what
                // makes it usable again.
                keySprite.color = new Color(1, 1, 1, 1);
                keyCollider.enabled = true;
                AudioManager.Instance.PlaySound("SteamBurst");
            });
        });
    }
}
