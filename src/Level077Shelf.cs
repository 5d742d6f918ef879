/*
 * Opens and closes the book board on tap and judges the book puzzle. Books call CheckVictory after
 * landing on a winning place. The shelf counts every match between a book and one of its winning
 * places. At exactly six it locks all books; 1.5 seconds later it hides them and itself, fades the
 * door in and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level077Shelf : TapBehaviour
{
    public Collider2D button;
    public Collider2D board;

    public Level077Book[] books;

    public SpriteRenderer openedDoor;
    public LocationController controller;

    private bool isOpen;

    public override void OnTap(Vector2 tapPosition)
    {
        // The shelf button collider is live only while the board is closed, just as in the level
        // 075 board toggle.
        if (isOpen)
        {
            board.gameObject.SetActive(false);
            button.enabled = true;
        }
        else
        {
            board.gameObject.SetActive(true);

            button.enabled = false;
        }

        AudioManager.Instance.PlaySound("Tap");
        isOpen = !isOpen;
    }

    public void CheckVictory()
    {
        // Counts matches, not books. Six books, each on one of its own winning places, give 6. A
        // book listing the same place twice would count twice.
        var countOfWins = 0;

        for
        (int i = 0; i < books.Length; i++)
        {
            for (int j = 0; j < books[i].winningPlaces.Length; j++)
            {
                if (books[i].currPlace == books[i].winningPlaces[j])
                {
                    countOfWins++;
                }
            }
        }

        // The target is fixed at 6 and does not depend on books.Length.
        if (countOfWins == 6)
        {
            for (int i = 0; i < books.Length; i++)
            {
                // Only colliders are turned off here, so the books stay visible until Complete
                // hides them.
                books[i].DeactivateCollider();
            }

            AudioManager.Instance.PlaySound("Magic");
            Invoke("Complete", 1.5f);
        }
    }

    private void Complete()
    {
        for (int i = 0; i < books.Length; i++)
        {
            books[i].Deactivate();
        }

        gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");

        openedDoor.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
            enabled = false;
        });
    }
}
