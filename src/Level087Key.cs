/*
 * Using the key plays an unlock sound, fades the doors in, and completes the level when the fade
 * ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level087Key : MonoBehaviour
{
    public SpriteRenderer doors;
    public LocationController controller;

    private Entity keyEntity;

    private void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.onUse.AddAction(OpenDoor);
    }

    private void OpenDoor()
    {
        AudioManager.Instance.PlaySound("Unlock");
        doors.DOFade(1, 0.5f).OnComplete(() => { controller.CompleteLevel(); });
    }
}
