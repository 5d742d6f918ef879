/*
 * Tappable panel that swaps between a closed and an open object on each tap with a tap sound.
 * Deactivate leaves it showing the closed object with the lights sprite lit, and turns off its
 * collider and this component.
 */
using UnityEngine;

public class Level042Switchboard : TapBehaviour
{
    public GameObject close;
    public GameObject open;
    public SpriteRenderer openLights;

    private bool isOpen;

    public override void OnTap(Vector2 tapPosition)
    {
        if (isOpen)
        {
            open.SetActive(false);
            close.SetActive(true);
            AudioManager.Instance.PlaySound("Tap");
        }
        else
        {
            open.SetActive(true);
            close.SetActive(false);
            AudioManager.Instance.PlaySound("Tap");
        }
        // isOpen flips after the swap, so it always names the object just shown.
        isOpen = !isOpen;
    }

    public void Deactivate()
    {
        close.SetActive(true);
        openLights.enabled = true;
        close.GetComponent<Collider2D>().enabled = false;
        open.SetActive(false);
        enabled = false;
    }
}
