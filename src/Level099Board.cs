/*
 * Board of an element puzzle. CheckVictory returns unless every element reports isCorrect. It then
 * locks the elements, the board collider, the rotate button and the open button. After 1.5 s it
 * hides the board, fades the doors in and completes the level when the fade ends. Tapping the
 * board closes it and re-enables the open button.
 */
using UnityEngine;
using DG.Tweening;

public class Level099Board : TapBehaviour
{
    public Level099ButtonRotate rButton;
    public Level099Button button;
    public Level099Element[] elements;
    public SpriteRenderer doors;
    public LocationController controller;

    private Collider2D boardCollider;

    void Start()
    {
        boardCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void CheckVictory()
    {
        for (int i = 0; i < elements.Length; i++)
        {
            if (!elements[i].isCorrect)
                return;
        }
        AudioManager.Instance.PlaySound("Magic");
        for (int i = 0; i < elements.Length; i++)
        {
            elements[i].Deactivate();
        }
        boardCollider.enabled = false;
        rButton.Deactivate();
        button.Deactivate();
        // Complete is invoked by name, so renaming it breaks the delay without a compile error.
        Invoke("Complete", 1.5f);
    }

    private void Complete()
    {
        gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");
        doors.DOFade(1f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
        enabled = false;
    }
}
