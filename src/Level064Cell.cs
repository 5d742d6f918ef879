/*
 * One cell of a lamp grid. A tap on a working, unlit cell asks the controller to extend the line
 * from its coordinates: CENTER on the first click, otherwise the direction last set by
 * ActiveArrow. Broken cells start with IsActive true and keep it through ResetCell, so a tap on
 * them does nothing.
 */
using UnityEngine;

public class Level064Cell : TapBehaviour
{
    public Level064CellsController controller;
    public SpriteRenderer arrow;
    public SpriteRenderer lampLight;
    public bool isBroken;
    public Level064CellsController.Direction dir { get; set; }
    public bool IsActive { get; private set; }

    Vector2 coordinats;

	void Start ()
    {
        IsActive = isBroken;
	}

    public void SetCoordinats (int col, int row)
    {
        coordinats.x = col;
        coordinats.y = row;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!isBroken && !IsActive)
        {
            AudioManager.Instance.PlaySound("MenuClick");
            if (controller.isFirstClick)
                controller.ActiveLine(coordinats, Level064CellsController.Direction.CENTER);
            else
                controller.ActiveLine(coordinats, dir);
        }
    }

    public void ActiveLamp ()
    {
        IsActive = true;
        lampLight.gameObject.SetActive(true);
    }

    /// <summary>
    /// LEFT turns the arrow to 180, TOP to 90 and BOTTOM to -90; any other direction leaves it at
    /// 0. The collider is re-enabled so the arrow cell can be tapped.
    /// </summary>
    public void ActiveArrow (Level064CellsController.Direction dir)
    {
        int angle = 0;
        this.dir = dir;
        switch (dir)
        {
            case Level064CellsController.Direction.LEFT:
                angle = 180;
                break;
            case Level064CellsController.Direction.TOP:
                angle = 90;
                break;
            case Level064CellsController.Direction.BOTTOM:
                angle = -90;
                break;
        }
        arrow.transform.localEulerAngles = new Vector3(0, 0, angle);
        arrow.gameObject.SetActive(true);
        GetComponent<Collider2D>().enabled = true;
    }

    public void DeactiveArrow()
    {
        arrow.gameObject.SetActive(false);
        GetComponent<Collider2D>().enabled = false;
    }

    /// <summary>
    /// The collider is re-enabled on every cell, broken or not.
    /// </summary>
    public void ResetCell ()
    {
        dir = Level064CellsController.Direction.CENTER;
        if (!isBroken)
            IsActive = false;
        arrow.gameObject.SetActive(false);
        lampLight.gameObject.SetActive(false);
        GetComponent<Collider2D>().enabled = true;
    }
}
