/*
 * Controls the pencil board. A tap on the board hides it and re-enables the button. CheckVictory
 * ends the puzzle when every pencil's currColor equals its requiredColor. On victory the board's
 * own collider is switched off, so the board can no longer be closed, and the pencils stop taking
 * taps. One second later the board is hidden and the opened doors fade in before CompleteLevel.
 */
using DG.Tweening;
using UnityEngine;

public class Level061PencilsController : TapBehaviour
{
    public Color32[] colors;
    public Level061Pencil[] pencils;
    public Collider2D button;
    public LocationController controller;
    public SpriteRenderer openedDoors;
    bool isOpen;

    Collider2D boardCollider;

    void Start ()
    {
        // Twelve entries, matching the pencils' wrap from 11 back to 0.
        colors = new Color32[] { new Color32(212, 21, 177, 255),
            new Color32(203, 1, 251, 255),
            new Color32(115, 19, 242, 255),
            new Color32(27, 26, 228, 255),
            new Color32(2, 128, 252, 255),
            new Color32(9, 234, 252, 255),
            new Color32(0, 249, 175, 255),
            new Color32(25, 254, 89, 255),
            new Color32(142, 255, 0, 255),
            new Color32(222, 255, 0, 255),
            new Color32(254, 222, 7, 255),
            new Color32(234, 215, 81, 255)
        };

        boardCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.enabled = true;
        AudioManager.Instance.PlaySound("Tap");
    }

    internal void CheckVictory ()
    {
        bool isVictory = true;
        for (int i = 0; i < pencils.Length; i++)
        {
            if (pencils[i].currColor != pencils[i].requiredColor)
            {
                isVictory = false;
                break;
            }
        }

        if (isVictory)
        {
            boardCollider.enabled = false;
            for (int i = 0; i < pencils.Length; i++)
            {
                pencils[i].Deactivate();
            }
            AudioManager.Instance.PlaySound("Magic");
            Invoke("Complete", 1f);
        }
    }

    void Complete ()
    {
        gameObject.SetActive(false);
        openedDoors.DOFade(1.0f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
            enabled = false;
        });
    }
}
