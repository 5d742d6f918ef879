/*
 * Handles the result of the keypad value check inherited from ValueBehaviours. On a correct value,
 * every button and the board stop taking taps. After 1.5 seconds the board hides and the doors
 * fade in, and the level completes when the fade ends. On a wrong value an error sound plays and
 * every button is reopened.
 */
using UnityEngine;
using DG.Tweening;

public class Level075ButtonsController : ValueBehaviours
{
    public SpriteRenderer doors;

    public Level075Button[] buttons;

    public LocationController controller;

    private Collider2D boardCollider;

    private void Start()
    {
        boardCollider = GetComponent<Collider2D>();

        onComplete.AddAction(() =>
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Deactivate();
            }

            boardCollider.enabled = false;
            // Invoke looks the method up by name, so renaming Complete breaks the delayed finish
            // without a compile error.
            Invoke("Complete", 1.5f);
        });

        notCorrectValue.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Error");

            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Activate();
            }
        });
    }

    void Complete()
    {
        gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");

        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
    }
}
