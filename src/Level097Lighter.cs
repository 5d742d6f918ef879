/*
 * A lighter whose use reveals a new cover on the board. It opens the board with its collider off,
 * blocks the button and keyboard colliders, slides a big lighter to x = -1.2 over 3 s, and fades
 * in newCover. When the fade ends, the board collider comes back, the cover collider is enabled,
 * and the old cover and the big lighter are hidden. The small lighter hides itself at once.
 */
using UnityEngine;
using DG.Tweening;

public class Level097Lighter : MonoBehaviour
{
    public GameObject board;
    public GameObject bigLighter;
    public Collider2D buttonCollider;
    public Collider2D boardCollider;
    public Collider2D coverCollider;
    public Collider2D keyboardCollider;
    public SpriteRenderer cover;
    public SpriteRenderer newCover;

    private Entity lighterEntity;


    void Start()
    {
        lighterEntity = GetComponent<Entity>();
        lighterEntity.onUse.AddAction(OnLighterUse);
        lighterEntity.IsDestroy = false;
    }

    private void OnLighterUse()
    {
        board.SetActive(true);
        // With the board collider off, a tap cannot close the board while the animation runs.
        boardCollider.enabled = false;
        buttonCollider.enabled = false;
        keyboardCollider.enabled = false;
        bigLighter.SetActive(true);
        bigLighter.transform.DOMoveX(-1.2f, 3f);
        newCover.DOFade(1f, 3f).OnComplete(() =>
        {
            boardCollider.enabled = true;
            coverCollider.enabled = true;
            cover.enabled = false;
            bigLighter.SetActive(false);
            enabled = false;
        });
        AudioManager.Instance.PlaySound("Steam");
        gameObject.SetActive(false);
    }
}
