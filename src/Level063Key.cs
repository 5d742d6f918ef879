/*
 * Using the key entity plays the unlock sound and fades in the opened doors, calling CompleteLevel
 * when the half-second fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level063Key : MonoBehaviour
{
    public SpriteRenderer openedDoors;
    public LocationController controller;

    Entity keyEntity;

    void Start ()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.onUse.AddAction(OnKeyUse);
    }

    void OnKeyUse ()
    {
        openedDoors.DOFade(1.0f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
        AudioManager.Instance.PlaySound("Unlock");
        enabled = false;
    }
}
