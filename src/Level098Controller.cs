/*
 * Runs a swap puzzle. Elements report taps through ClickButton, which holds the first element
 * tapped. On the second tap, if both elements share a circle, it swaps their states, rotates both
 * and checks for victory. When every element reaches its winning state, input is locked, and after
 * 1.5 s the board hides, the doors fade in and the level completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level098Controller : TapBehaviour
{
    public Level098Button button;
    public Level098Element[] elements;
    public SpriteRenderer doors;
    public LocationController controller;

    private Collider2D boardCollider;
    private Level098Element clickedElement;

    private void Start()
    {
        boardCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void ClickButton(Level098Element element)
    {
        if(clickedElement == null)
        {
            clickedElement = element;
        }
        else
        {
            // Example: a pair from circles 1 and 2, or the same element tapped twice, resets both
            // elements and clears the selection without a swap.
            if (element.circle != clickedElement.circle || element == clickedElement)
            {
                element.ResetElement();
                clickedElement.ResetElement();
                clickedElement = null;
                return;
            }
            // Example: states 3 and 7 become 7 and 3, and each Move turns its element to state ×
            // -30 degrees.
            int clickedState = clickedElement.state;
            clickedElement.state = element.state;
            element.state = clickedState;
            clickedElement.Move();
            element.Move();
            clickedElement = null;

            CheckVictory();
        }
    }

    public void CheckVictory()
    {
        for(int i = 0; i < elements.Length; i++)
        {
            if (!elements[i].isCorrect)
                return;
        }
        boardCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        for(int i = 0; i < elements.Length; i++)
        {
            elements[i].Deactivate();
        }
        button.Deactivate();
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
