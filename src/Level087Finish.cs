/*
 * When a collision reaches this object, the ball freezes and every button is disabled. After 1.5 s
 * the board hides, the doors switch to open and the key appears.
 */
using UnityEngine;

public class Level087Finish : MonoBehaviour
{
    public GameObject board;
    public GameObject key;
    public GameObject openDoor;
    public GameObject closeDoor;
    public Level087Button[] buttons;
    public Rigidbody2D ball;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Making the ball static stops all further physics movement.
        ball.bodyType = RigidbodyType2D.Static;
        for (int i = 0; i < buttons.Length; i++)
            buttons[i].Deactivate();
        
        AudioManager.Instance.PlaySound("Magic");
        // The 1.5 s delay lets the sound play before the scene changes.
        Invoke(nameof(Complete), 1.5f);
    }

    private void Complete()
    {
        board.SetActive(false);
        closeDoor.SetActive(false);
        openDoor.SetActive(true);
        key.SetActive(true);
    }
}
