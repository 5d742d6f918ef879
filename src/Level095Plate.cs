/*
 * A tappable plate whose value steps through indices 0 to 5 and shows the board's text for the
 * current index.
 */
using UnityEngine;

public class Level095Plate : TapBehaviour
{
    public int value;
    public int correctValue;
    public TextMesh text;
    public Level095Board controller;

    private Collider2D plateCollider;

    public bool isCorrect { get { return value == correctValue; } }


    // Start is called before the first frame update
    void Start()
    {
        plateCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Example: 4 becomes 5, and 5 wraps to 0, so values needs at least six entries.
        if (value < 5)
            value++;
        else
            value = 0;
        text.text = controller.values[value];
        // Only a tap that lands on the correct value asks the board to check, and the board still
        // needs every plate to be correct.
        if (value == correctValue)
            controller.Check();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void Deactivate()
    {
        plateCollider.enabled = false;
        enabled = false;
    }
}
