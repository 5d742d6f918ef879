/*
 * Handles one code button. A tap sends its value to the controller and bobs the button down 0.1
 * units and back. It can be tapped again only once the bob ends, and only if it is still active.
 */
using DG.Tweening;
using UnityEngine;

public class Level088Button : TapBehaviour
{
    public string value;
    public Level088Controller controller;
    
    private Vector3 startPosition;
    private Collider2D btnCollider;
    /// <summary>
    /// Stays true until Deactivate runs, and is checked when the bob animation finishes.
    /// </summary>
    private bool isActive = true;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
        startPosition = transform.position;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("PlaceStone");
        // The value is sent before the animation, so the controller can finish the code and
        // deactivate the buttons during the bob.
        controller.PutValue(value);
        btnCollider.enabled = false;
        transform.DOMoveY(startPosition.y - 0.1f, 0.2f).OnComplete(() =>
        {
            transform.DOMoveY(startPosition.y, 0.2f).OnComplete(() =>
            {
                // Without this check, the last tapped button's callback would re-enable its
                // collider after the puzzle is solved.
                if (isActive) btnCollider.enabled = true;
            });
        });
    }

    public void Deactivate()
    {
        isActive = false;
        btnCollider.enabled = false;
        enabled = false;
    }
}
