/*
 * A Keyboard whose correct password fades in the open door and open lock and disables the given
 * colliders. It then runs the base handling and deactivates the keypad object.
 */
using DG.Tweening;
using UnityEngine;

public class Level067CodeLock : Keyboard
{
    public SpriteRenderer openedDoor, openedLock;
    public Collider2D[] colliders;

    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1, 0.5f);
        openedLock.DOFade(1, 0.5f);
        for (int i = 0; i < colliders.Length; ++i) colliders[i].enabled = false;
        // Runs before SetActive(false), so the base handling executes while the object is still
        // active.
        base.OnCorrectPassword();
        gameObject.SetActive(false);
    }
}
