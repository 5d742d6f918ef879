/*
 * A draggable clock whose shadow hides while it is dragged and comes back on reset. Using the
 * clock on the mirror hides the mirror, turns on the shelf button collider and disables this
 * component.
 */
using UnityEngine;

public class Level077Clock : MonoBehaviour
{
    public Collider2D shelfBtnCollider;

    public SpriteRenderer shadow;

    private Entity clockEntity;

    void Start()
    {
        clockEntity = GetComponent<Entity>();

        clockEntity.onBeginDrag.AddAction(() =>
        {
            shadow.enabled = false;
        });

        clockEntity.onReset.AddAction(() =>
        {
            shadow.enabled = true;
        });

        clockEntity.onUse.AddAction(BreakMirror);
    }

    void BreakMirror()
    {
        AudioManager.Instance.PlaySound("GlassBreak");
        clockEntity.GetUsedObject().gameObject.SetActive(false);

        shelfBtnCollider.enabled = true;
        enabled = false;
    }
}
