/*
 * Using the key plays an unlock sound, fades the lock out while moving it to y=0, and fades the
 * doors in. The level is completed when the door fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level086Key : MonoBehaviour
{
    public SpriteRenderer doors;
    public SpriteRenderer doorLock;
    public LocationController controller;
    private Entity keyEntity;

    private void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.IsDestroy = false;
        keyEntity.onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");
        doorLock.DOFade(0, 0.5f);
        doorLock.transform.DOMoveY(0, 0.5f);
        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
            enabled = false;
        });
        // The key hides at once. The door tween targets the doors' renderer, so its OnComplete
        // still runs and completes the level.
        gameObject.SetActive(false);
    }
}
