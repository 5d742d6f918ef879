using UnityEngine;
using DG.Tweening;

/// <summary>
/// Visual segment between two points that credits its cell, if any, when lit.
/// </summary>
public class Level094Line : MonoBehaviour
{
    public Level094Cell cell;

    private SpriteRenderer lineSprite;

    void Start()
    {
        lineSprite = GetComponent<SpriteRenderer>();
    }

    public void Activate()
    {
        // The cell is credited at once, so the victory check on the finish point sees this line.
        lineSprite.DOFade(1f, 0.1f);
        // Lines without a cell are still traceable but count toward nothing.
        if (cell != null)
            cell.AddLine();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void ResetLine()
    {
        // A fade still running from the last step is stopped, so the line stays dark after a reset.
        lineSprite.DOKill();
        lineSprite.color = new Color(1f, 1f, 1f, 0);
    }
} 
