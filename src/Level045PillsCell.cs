using UnityEngine;

/// <summary>
/// One cell of the pill box. The open bottle's taps drop pills into it; tapping the cell empties it,
/// so a wrong count can be redone.
/// </summary>
public class Level045PillsCell : TapBehaviour
{
    public Level045PillsController controller;
    public SpriteRenderer[] pills;
    public bool isActive;

    int count;

    public int PillsCount
    {
        get { return count; }
    }

    public void AddPill()
    {
        // Pills go in only while this cell's bottle is open and the covers are off, up to the room
        // the cell has.
        if (!isActive || !controller.isCoversOpen || count == pills.Length)
        {
            return;
        }

        pills[count].enabled = true;
        count++;
        AudioManager.Instance.PlaySound("Tap");
        controller.CheckPills();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (count == 0)
        {
            return;
        }

        for (int i = 0; i < pills.Length; i++)
        {
            pills[i].enabled = false;
        }
        count = 0;
        AudioManager.Instance.PlaySound("Tap");
        // A cell that must stay empty can be right again once emptied.
        controller.CheckPills();
    }

    public void DeactivateCollider()
    {
        GetComponent<Collider2D>().enabled = false;
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }
}
