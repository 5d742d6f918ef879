/*
 * Ends the level once the drag on the skeleton completes. The skeleton's collider turns off and a
 * magic sound plays. After 1.5 seconds the board hides, the lock slides down and fades out, and
 * the doors fade in; the level completes when the door fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level076BigSkeleton : MonoBehaviour
{
    public GameObject board;

    public SpriteRenderer doors;
    public SpriteRenderer doorsLock;

    public LocationController controller;

    private Collider2D skeletonCollider;
    private DragBehaviours behaviour;

    void Start()
    {
        skeletonCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<DragBehaviours>();
        behaviour.onComplete.AddAction(OpenLock);
    }

    void OpenLock()
    {
        // The collider is turned off at once, so nothing more can be done with the skeleton during
        // the 1.5-second wait.
        skeletonCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        Invoke("Complete", 1.5f);
    }

    void Complete()
    {
        AudioManager.Instance.PlaySound("Unlock");

        board.SetActive(false);

        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });

        doorsLock.transform.DOMoveY(-0.15f, 0.5f);
        doorsLock.DOFade(0, 0.5f);
    }
}
