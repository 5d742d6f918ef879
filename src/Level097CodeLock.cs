/*
 * A Keyboard subclass that reacts to a correct code. It shuts off the button and the board, fades
 * in the doors and the opened lock over 0.5 s, and runs the base handling. It then hides and
 * disables the lock.
 */
using UnityEngine;
using DG.Tweening;

public class Level097CodeLock : Keyboard
{
    public SpriteRenderer doors;
    public SpriteRenderer openedLock;
    public Level097Button btn;
    public Level097Board brd;

    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("Unlock");
        btn.Deactivate();
        brd.Deactivate();
        doors.DOFade(1f, 0.5f);
        openedLock.DOFade(1f, 0.5f);
        base.OnCorrectPassword();
        gameObject.SetActive(false);
        enabled = false;
    }

}
