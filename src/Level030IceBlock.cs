using DG.Tweening;
using UnityEngine;

/// <summary>
/// Ice block holding the cutter. The hammer and the chisel break it on a close-up board and share
/// its piece counter; once both are done the ice melts away and the cutter can be taken.
/// </summary>
public class Level030IceBlock : MonoBehaviour {
    public int smallPieces;
    public Transform[] bigPieces;

    public GameObject board;
    public Collider2D cutter;

    public bool isBitFinished;
    public bool isHammerFinished;

    public void OpenBoard() {
        // The bit stays draggable, so a later use must not bring back the broken board.
        if(isBitFinished) return;

        board.SetActive(true);
    }

    public void BreakBoard() {
        if(!isBitFinished || !isHammerFinished) return;

        AudioManager.Instance.PlaySound("Magic");

        board.SetActive(false);

        GetComponent<SpriteRenderer>().DOFade(0f, 0.5f).OnComplete(() => {
            cutter.enabled = true;
        } );
    }
}
