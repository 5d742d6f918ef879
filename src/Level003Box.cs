/*
 * Waits for the box's drag to complete, then clears the tutorial hint, opens the door and
 * completes the level; the hint shows a drag to x = 2 at the box's height.
 */
using UnityEngine;
using DG.Tweening;

public class Level003Box : MonoBehaviour {
    public LocationController controller;
    public DoorBehaviour door;

    void Start() {
        GetComponent<DragBehaviours>().onComplete.AddAction(OnBoxSlide);
        UICharacterWindow.Instance.onClose.AddAction(()=> {
            TutorialController.Instance.Drag(transform.position, new Vector2(2f, transform.position.y));
        });
    }

    void OnBoxSlide() {
        TutorialController.Instance.Reset();
        door.Open();
        controller.CompleteLevel(true);
        enabled = false;
    }
}
