/*
 * Key that, once used, plays the unlock sound, fades the opened door in over half a second and
 * only then completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level043Key : MonoBehaviour
{
    public SpriteRenderer openedDoor;
    public LocationController controller;

    private void Start()
    {
        GetComponent<Entity>().onUse.AddAction(OpenDoor);
    }

    void OpenDoor()
    {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1.01f, 0.5f).OnComplete(delegate ()
        {
            controller.CompleteLevel(true);
        });
    }
}
