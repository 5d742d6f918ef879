/*
 * Using the key plays the unlock sound, fades in the open door over half a second and then
 * completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level041Key : MonoBehaviour
{
    public SpriteRenderer openedDoor;
    public LocationController controller;

    void Start()
    {
        GetComponent<Entity>().onUse.AddAction(OnKeyUse);
    }

    void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });
    }
}
