/*
 * Tapping the pieces shows the board and hides the pieces. When a ticket piece's entity is used,
 * the piece reports to the ticket, locks itself and slides onto the object it was used on.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Pieces : TapBehaviour
{
	public GameObject board;

	public override void OnTap(Vector2 tapPosition)
	{
		board.SetActive(true);
		GetComponent<Collider2D>().enabled = false;
		gameObject.SetActive(false);
		this.enabled = false;
	}
}

public class Level032TicketPiece : MonoBehaviour 
{
	public Level032Ticket ticket;

	private Entity e;

	private void Start()
	{
		e = GetComponent<Entity>();
		e.IsDestroy = false;
		e.onUse.AddAction(OnUse);
	}

	private void OnUse()
	{
		ticket.AddPiece();
		GetComponent<Collider2D>().enabled = false;
		this.enabled = false;
		transform.DOMove(e.GetUsedObject().position, 0.3f);
		AudioManager.Instance.PlaySound("Magic");
	}
}
