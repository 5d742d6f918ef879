/*
 * Pill bottle that opens on one tap and then feeds a pill into its cell on each further tap.
 * Opening moves it to a fixed spot at full size, activates the cell and tells the controller;
 * CloseBottle, called from outside, deactivates the cell and sends the bottle back.
 */
using UnityEngine;
using DG.Tweening;

public class Level045PillsBottle : TapBehaviour
{
    public Level045PillsCell cell;
    public Level045PillsController controller;
    public bool isOpen;

    Vector3 startPos;
    Collider2D bottleCollider;
    public override void OnTap(Vector2 tapPosition)
    {
        if (isOpen)
        {
            cell.AddPill();
        }
        else
        {
            OpenBottle();
        }
    }

    public void CloseBottle()
    {
        // isOpen is toggled, not set, so CloseBottle must only follow an OpenBottle.
        isOpen = !isOpen;
        cell.isActive = false;
        transform.DOMove(startPos, 0.5f);
        // Returns to the start position captured in Start, at quarter scale.
        transform.DOScale(new Vector3(0.25f, 0.25f, 1), 0.5f);
    }

    public void DeactivateCollider()
    {
        cell.DeactivateCollider();
        bottleCollider.enabled = false;
    }

    public void Deactivate()
    {
        cell.Deactivate();
        gameObject.SetActive(false);
        enabled = false;
    }

    void OpenBottle()
    {
        isOpen = !isOpen;
        cell.isActive = true;
        transform.DOMove(new Vector3(-1.2f, -1.6f, -0.06f), 0.5f);
        transform.DOScale(new Vector3(1, 1, 1), 0.5f);
        controller.OpenBox();
    }

    private void Start()
    {
        // Recorded here so CloseBottle can return the bottle to where it sat in the scene.
        startPos = transform.position;
        bottleCollider = GetComponent<Collider2D>();
    }
}
