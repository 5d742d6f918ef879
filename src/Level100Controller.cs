/*
 * Registers handlers in Start. When the value is completed, every button is deactivated, a sound
 * plays, and Complete runs 1.5 seconds later. It hides this object, fades the doors to full
 * opacity over 0.5 seconds, then reports the level complete. A wrong value plays an error sound.
 */
using UnityEngine;
using DG.Tweening;

public class Level100Controller : ValueBehaviours
{
    public SpriteRenderer doors;
    public Level100Button[] buttons;

	public LocationController controller;

    private void Start()
    {
        onComplete.AddAction(() => {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Deactivate();
            }

            AudioManager.Instance.PlaySound("Magic");

            // Invoke finds Complete by its name as a string, so renaming that method breaks the
            // delayed call.
            Invoke("Complete", 1.5f);
        });

        notCorrectValue.AddAction(() => { AudioManager.Instance.PlaySound("Error"); });
    }

    private void Complete()
    {
        this.gameObject.SetActive(false);

        AudioManager.Instance.PlaySound("Unlock");
        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
            this.enabled = false;
        });
    }
}
