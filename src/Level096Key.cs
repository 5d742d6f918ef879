/*
 * When the key entity's onUse fires, fades the doors in over 0.5 s and completes the level once
 * the fade ends. The component then disables itself.
 */
using UnityEngine;
using DG.Tweening;

public class Level096Key : MonoBehaviour
{
    public SpriteRenderer doors;
    public LocationController controller;

    private Entity keyEntity;

    private void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse()
    {
        doors.DOFade(1f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
        AudioManager.Instance.PlaySound("Unlock");
        enabled = false;
    }
}
