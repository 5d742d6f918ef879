/*
 * Opening the bag board turns off this collider and every non-null covered collider so taps cannot
 * reach objects behind the board; Level085BagBoard turns the covered ones back on when closed.
 */
using UnityEngine;

public class Level085BagButton: TapBehaviour
{
    public GameObject board;
    public Collider2D[] coveredColliders;

    private Collider2D bagCollider;

    private void Start()
    {
        bagCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap", 1f);

        bagCollider.enabled = false;

        for(int i = 0; i < coveredColliders.Length; i++)
        {
            if (coveredColliders[i] != null)
            {
                coveredColliders[i].enabled = false;
            }
        }

        board.SetActive(true);
    }
}
