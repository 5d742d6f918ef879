/*
 * Keypad that, on the right code, stops the flashlight responding, fades the door in and the
 * darkness out, runs the base handling, then hides itself.
 */
using UnityEngine;
using DG.Tweening;

public class Level047CodeLock : Keyboard
{
    public SpriteRenderer openedDoor;
    public SpriteRenderer darkness;
    public Collider2D fleshlight;

    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("Unlock");
        fleshlight.enabled = false;
        openedDoor.DOFade(1, 0.5f);
        darkness.material.DOFade(0, 0.5f);
        base.OnCorrectPassword();
        gameObject.SetActive(false);
    }
}
