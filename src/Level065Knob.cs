/*
 * Once isListen is set, Update compares the knob's z rotation every frame with the next required
 * angle in order. Each match within half a degree advances the sequence. After the last match,
 * input is shut off, and 2.5 s later the lock is removed, the open doors fade in and the level
 * completes.
 */
using DG.Tweening;
using UnityEngine;

public class Level065Knob : MonoBehaviour
{
    public bool isListen;
    /// <summary>
    /// Matched strictly in sequence; currAngle indexes the next one to hit.
    /// </summary>
    public float[] requiredAngles;
    public Collider2D lockCollider;
    public SpriteRenderer openedDoors;
    public SpriteRenderer lockStethoscope;
    public LocationController controller;
    private int currAngle;
    private Collider2D knobCollider;
    private RotateBehaviour rBehaviour;

    private void Start()
    {
        knobCollider = GetComponent<Collider2D>();
    }

    private void SearchAngle()
    {
        // Unity reports eulerAngles.z in the range 0 to 360, so required angles must use that
        // range. For example, -10 never matches, while 350 does.
        if (System.Math.Abs(transform.eulerAngles.z - requiredAngles[currAngle]) < 0.5f)
        {
            currAngle++;
            transform.DOShakeScale(0.2f, new Vector2(0.1f, 0.1f));
            AudioManager.Instance.PlaySound("MenuClick");
            if (currAngle == requiredAngles.Length)
            {
                isListen = false;
                knobCollider.enabled = false;
                lockCollider.enabled = false;
                AudioManager.Instance.PlaySound("Magic");
                // Invoked by method name, so renaming Complete breaks it without an error.
                Invoke("Complete", 2.5f);
            }
        }
    }

    private void Complete()
    {
        lockCollider.gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");
        lockStethoscope.enabled = false;
        openedDoors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });

        enabled = false;
    }
    void Update()
    {
        if (isListen) SearchAngle();
    }
}
