/*
 * Registers the code lock's handlers. A correct code disables every button, plays an unlock sound,
 * fades the doors in and completes the level. A wrong code plays an error sound.
 */
using DG.Tweening;
using UnityEngine;

public class Level088Controller : ValueBehaviours
{
    public SpriteRenderer doors;
    public Level088Button[] buttons;
    public LocationController controller;

    private void Start()
    {
        // When onComplete and notCorrectValue are raised is decided by ValueBehaviours.
        onComplete.AddAction(() =>
        {
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].Deactivate();

            AudioManager.Instance.PlaySound("Unlock");
            doors.DOFade(1, 0.5f).OnComplete(() => { controller.CompleteLevel(); });
        });

        notCorrectValue.AddAction(() => { AudioManager.Instance.PlaySound("Error"); });
    }
}
