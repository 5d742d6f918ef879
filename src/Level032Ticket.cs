using UnityEngine;
using DG.Tweening;

/// <summary>
/// Counts the pieces put back on the ticket; the mended ticket opens the door.
/// </summary>
public class Level032Ticket : MonoBehaviour
{
	public int piecesCount;
	public GameObject board;
	public SpriteRenderer openedDoor;
	public LocationController controller;

	private int placedPieces;

	public void AddPiece()
	{
		placedPieces++;
		if (placedPieces == piecesCount)
		{
			// Lets the last piece finish its 0.3 s slide, so the whole ticket is seen before the
			// board closes.
			Invoke("Complete", 1f);
		}
	}

	private void Complete()
	{
		board.SetActive(false);
		AudioManager.Instance.PlaySound("Unlock");
		openedDoor.DOFade(1f, 0.5f).OnComplete(() =>
		{
			controller.CompleteLevel(true);
		});
	}
}
