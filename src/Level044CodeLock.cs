using UnityEngine;
using DG.Tweening;

public class Level044CodeLock : Keyboard
{
    public SpriteRenderer openedDoor;
    public Collider2D card;
    public Collider2D lamp;
    

    /// <summary>
    /// Card and lamp are disabled before the base handler runs so they take no more taps.
    /// </summary>
    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("Unlock");
        card.enabled = false;
        lamp.enabled = false;
        // The lamp's running blink sequence turns its collider back on, so the lamp itself is
        // switched off too.
        lamp.GetComponent<Level044Lamp>().enabled = false;
        openedDoor.DOFade(1, 0.5f);
        base.OnCorrectPassword();
        // Hidden after base.OnCorrectPassword so the base logic runs while the lock is active.
        gameObject.SetActive(false);
    }
}
