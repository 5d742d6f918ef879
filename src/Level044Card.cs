/*
 * Paper card toggled by taps between its closed and open objects, playing a paper sound either
 * way; isOpen flips after each swap.
 */
using UnityEngine;

public class Level044Card : TapBehaviour
{
    public GameObject close;
    public GameObject open;
    bool isOpen;


    public override void OnTap(Vector2 tapPosition)
    {
        if (isOpen)
        {
            open.SetActive(false);
            close.SetActive(true);
            AudioManager.Instance.PlaySound("Paper");
        }
        else
        {
            open.SetActive(true);
            close.SetActive(false);
            AudioManager.Instance.PlaySound("Paper");
        }
        isOpen = !isOpen;
    }
}
