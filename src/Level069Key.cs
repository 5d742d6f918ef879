/*
 * When the key entity is used, plays the unlock sound, fades in the open doors and completes the
 * level once the fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level069Key : MonoBehaviour
{
    public SpriteRenderer openedDoors;
    public LocationController controller;
    private Entity keyEntity;

    void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.onUse.AddAction(OpenDoor);
    }

    private void OpenDoor()
    {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
    }
}
