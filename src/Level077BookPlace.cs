/*
 * A shelf slot that holds one book. ObjectPlaced swaps books: the slot's current book moves to the
 * incoming book's old place, and the incoming book becomes this slot's book.
 */
using UnityEngine;

public class Level077BookPlace : MonoBehaviour
{
    public Transform currBook;

    public void ObjectPlaced(Level077Book book)
    {
        currBook.position = book.currPlace.position;
        currBook.GetComponent<Entity>().startPosition = book.currPlace.position;
        currBook.GetComponent<Level077Book>().currPlace = book.currPlace;
        // Order matters here: book.currPlace still points to the old place until the line that
        // reassigns it.
        book.currPlace.GetComponent<Level077BookPlace>().currBook = currBook;
        currBook = book.GetComponent<Transform>();
        book.currPlace = GetComponent<Transform>();
    }
}
