/*
 * A pencil steps through the controller's colors, 0 to 11 and back to 0, on each tap and paints
 * its sprite with the current one. The controller checks the whole set only when this pencil lands
 * on its requiredColor. Deactivate stops further taps after victory.
 */
using UnityEngine;

public class Level061Pencil : TapBehaviour
{
    public Level061PencilsController controller;
    public int currColor;
    public int requiredColor;

    SpriteRenderer pencilSprite;
    Collider2D pencilCollider;

    void Start ()
    {
        pencilCollider = GetComponent<Collider2D>();
        pencilSprite = GetComponent<SpriteRenderer>();
        pencilSprite.color = controller.colors[currColor];
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (currColor < 11)
            currColor += 1;
        else
            currColor = 0;

        pencilSprite.color = controller.colors[currColor];

        AudioManager.Instance.PlaySound("Tap");
        if (currColor == requiredColor)
        {
            controller.CheckVictory();
        }
    }

    public void Deactivate ()
    {
        pencilCollider.enabled = false;
        enabled = false;
    }
}
