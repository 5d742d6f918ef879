/*
 * Using the key plays an unlock sound and hides the key at once. It fades the doors in and
 * completes the level when the fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level089Key : MonoBehaviour
{
    public SpriteRenderer doors;
    public LocationController controller;

    private Entity keyEntity;

    private void Start()
    {
        keyEntity = GetComponent<Entity>();
        // The key's Entity is set with IsDestroy off before the use handler is registered.
        keyEntity.IsDestroy = false;
        keyEntity.onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");
        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
            enabled = false;
        });
        // The door tween belongs to the doors' renderer, so hiding the key here doesn't stop the
        // completion callback.
        gameObject.SetActive(false);
    }
}
