/*
 * When the scalpel is used, it shows the board, briefly disables three colliders and slides a
 * large scalpel across. Once the slide ends, the cloth fades and drops, the board collider comes
 * back, and the zip collider is enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level085Scalpel : MonoBehaviour
{
    public Collider2D zip;
    public Collider2D boardcollider;
    public Collider2D floorBagCollider;
    public Collider2D tankCollider;
    public GameObject board;
    public GameObject bigScalpel;
    public SpriteRenderer cloth;

    private Entity scalpelEntity;

    private void Start()
    {
        scalpelEntity = GetComponent<Entity>();
        scalpelEntity.onUse.AddAction(Cut);
        // Sets how close the scalpel must be to its target for Entity to count a use; the value is
        // kept as given.
        scalpelEntity.minDistanceToUse = 0.75f;
    }

    private void Cut()
    {
        board.SetActive(true);
        boardcollider.enabled = false;
        // The floor bag and tank colliders are turned off here, and nothing in this class turns
        // them back on.
        floorBagCollider.enabled = false;
        tankCollider.enabled = false;
        bigScalpel.SetActive(true);
        // A zero delay still defers Move through Invoke instead of calling it inline.
        Invoke(nameof(Move), 0);
    }

    private void Move()
    {
        AudioManager.Instance.PlaySound("CottonRip");
        bigScalpel.transform.DOLocalMoveX(0, 0.3f).OnComplete(() =>
        {
            boardcollider.enabled = true;
            bigScalpel.SetActive(false);
            cloth.DOFade(0, 0.5f);
            cloth.transform.DOLocalMoveY(-0.1f, 0.4f);
            // The zip becomes draggable only after the cut animation has finished.
            zip.enabled = true;
        });
    }
}
