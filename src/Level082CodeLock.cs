/*
 * When the keyboard accepts the password, the unlock sound plays, the door button is disabled, the
 * open door and lock fade in, and the keypad hides.
 */
using UnityEngine;
using DG.Tweening;

public class Level082CodeLock : Keyboard
{
    public Collider2D button;
    public SpriteRenderer openedDoor;
    public SpriteRenderer openedLock;

    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("Unlock", 1f);

        button.enabled = false;
        openedDoor.DOFade(1, 0.5f);
        openedLock.DOFade(1, 0.5f);

        base.OnCorrectPassword();
        gameObject.SetActive(false);
    }
}
