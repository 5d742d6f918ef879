/*
 * Tapping the cover disables its collider, fades out the objects over half a second and slides the
 * cover to y 0. When the slide ends, the grill's collider is enabled and the cover is hidden.
 */
using DG.Tweening;
using UnityEngine;

public class Level063Cover : TapBehaviour
{
    public SpriteRenderer[] objects;
    public Collider2D grill;
    Collider2D coverCollider;

    void Start()
    {
        coverCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        coverCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        transform.DOMoveY(0, 0.5f).OnComplete(() =>
        {
            grill.enabled = true;
            gameObject.SetActive(false);
            enabled = false;
        });

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].DOFade(0, 0.5f);
        }
    }
}
