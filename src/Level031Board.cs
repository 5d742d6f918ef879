/*
 * Counts found differences: each Level031Difference tap shows both halves of its pair, turns off
 * their colliders and reports to the board. The board counts down from 10 and shows the remainder
 * in score; at zero it waits a second, fades in the opened doors, completes the level when that
 * fade ends, and hides itself.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Level031Board : MonoBehaviour {
    public TextMesh score;
    public SpriteRenderer openedDoors;

    public LocationController controller;

    private int leftToFind;

    private void Start() {
        leftToFind = 10;
    }

    public void CheckVictory() {
        leftToFind--;

        score.text = leftToFind.ToString();

        // Only the call that lands exactly on zero starts the closing; any further calls push the
        // count negative.
        if(leftToFind == 0) {
            StartCoroutine(CloseBoard());
        }
    }

    private IEnumerator CloseBoard() {
        yield return new WaitForSeconds(1f);

        openedDoors.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        } );

        AudioManager.Instance.PlaySound("Unlock");

        gameObject.SetActive(false);
        this.enabled = false;
    }
}

public class Level031Difference : TapBehaviour {
    public Level031Board board;

    public Transform upper;
    public Transform lower;

    private Collider2D upperCollider;
    private Collider2D lowerCollider;

    private SpriteRenderer upperSprite;
    private SpriteRenderer lowerSprite;

    void Start() {
        upperCollider = upper.GetComponent<Collider2D>();
        lowerCollider = lower.GetComponent<Collider2D>();

        upperSprite = upper.GetComponent<SpriteRenderer>();
        lowerSprite = lower.GetComponent<SpriteRenderer>();
    }

    public override void OnTap(Vector2 tapPosition) {
        upperCollider.enabled = false;
        lowerCollider.enabled = false;

        upperSprite.DOFade(1f, 0.3f);
        lowerSprite.DOFade(1f, 0.3f);

        AudioManager.Instance.PlaySound("Magic");

        // Each tap lowers the board's count by one.
        board.CheckVictory();
    }
}
