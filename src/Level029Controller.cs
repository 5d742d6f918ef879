/*
 * After each fan tap, checks whether every fan is closed. Any open fan ends the check early;
 * otherwise all fans are deactivated, the door fades in, and the level completes when that
 * half-second fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level029Controller : MonoBehaviour {
    public SpriteRenderer openedDoor;
    public LocationController controller;
    public Level029Fan[] fans = new Level029Fan[8];

    public void CheckFans() {
        for(int i = 0; i < fans.Length; i++) {
            if(!fans[i].isClosed) {
                return;
            }
        }

        for(int i = 0; i < fans.Length; i++) {
            fans[i].Deactivate();
        }

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        } );

        AudioManager.Instance.PlaySound("Unlock");
    }
}
