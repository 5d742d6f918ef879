/*
 * Runs a one-shot level puzzle: once the character window closes, a tutorial tap hint points at
 * the scissors. Tapping them starts a chained tween sequence that swaps the tape for incision
 * sprites, hides the scissors, fades in the door and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level001Scissors : TapBehaviour {

    public SpriteRenderer tape, tape_sh, incision, incision2, door;
    public Transform scissors2;
    public LocationController controller;
    public Character character;
    bool isUsed;

    void Start() {
        UICharacterWindow.Instance.onClose.AddAction(()=> {
            TutorialController.Instance.Tap(transform.position);
        });
    }

    public override void OnTap(Vector2 tapPosition) {
        // isUsed blocks repeat taps while the tween chain is still running, so the sequence and
        // CompleteLevel run only once.
        if (!isUsed) {
            TutorialController.Instance.Reset();
            isUsed = true;
            AudioManager.Instance.PlaySound("Scissors");
            scissors2.DOLocalRotate(Vector3.zero, 0.3f, RotateMode.Fast).OnComplete(() => {
                tape.DOFade(0f, 0.5f);
                tape_sh.DOFade(0f, 0.5f);
                incision.DOFade(1f, 0.5f);
                incision2.DOFade(1f, 0.5f);
                incision.transform.DOLocalRotate(Vector3.zero, 0.5f);
                incision2.transform.DOLocalRotate(Vector2.zero, 0.5f).OnComplete(() => {
                    gameObject.SetActive(false);
                    AudioManager.Instance.PlaySound("Unlock");
                    door.DOFade(1f, 0.5f);
                    controller.CompleteLevel(true);
                });
            });
        }
    }
}
