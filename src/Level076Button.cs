using UnityEngine;

/// <summary>
/// Each tap advances two shafts one step and briefly locks all buttons.
/// </summary>
public class Level076Button : TapBehaviour
{

    public Level076Shaft shaft;
    public Level076Shaft secondShaft;
    public Level076Controller controller;

    private Collider2D btnCollider;

    void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Pausing all buttons for 0.5 s matches the 0.5 s shaft tween, so shafts don't receive a
        // step mid-move.
        controller.PauseButtons();
        shaft.DoStep();
        secondShaft.DoStep();
        // Checked once both shafts have stepped, so a win never leaves the second one off 0.
        controller.CheckVictory();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void Deactivate()
    {
        btnCollider.enabled = false;
        enabled = false;
    }

    /// <summary>
    /// Re-enables the collider 0.5 s after the tap, unless the button was deactivated meanwhile.
    /// </summary>
    public void PauseCollider()
    {
        btnCollider.enabled = false;
        Invoke("ActivateCollider", 0.5f);
    }

    void ActivateCollider()
    {
        btnCollider.enabled = enabled;
    }
}
