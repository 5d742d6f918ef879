/*
 * When the key entity is used, cross-fades the closed sprite to the open one, enables the box
 * collider so the box can be tapped, and disables itself.
 */
using DG.Tweening;
using UnityEngine;

public class Level065Key : MonoBehaviour
{
    public SpriteRenderer close, open;
    public Collider2D box;
    private Entity keyEntity;

    void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.onUse.AddAction(OpenDoor);
    }

    private void OpenDoor()
    {
        close.DOFade(0, 0.3f);
        open.DOFade(1, 0.3f);
        box.enabled = true;
        AudioManager.Instance.PlaySound("Unlock_2");
        enabled = false;
    }
}
