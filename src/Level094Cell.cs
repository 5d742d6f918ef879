using UnityEngine;
using DG.Tweening;

/// <summary>
/// Counts lines traced into this cell. The text shows how many are still needed.
/// </summary>
public class Level094Cell : MonoBehaviour
{
    public int needLines;
    public TextMesh text;
    public SpriteRenderer electroLight;
    public Level094Board controller;

    private int linesAdded = 0;

    /// <summary>
    /// True only at an exact match, so an overshoot never counts as solved.
    /// </summary>
    public bool isActivated { get { return linesAdded == needLines; } }

    private void Start()
    {
        text.text = needLines.ToString();
    }

    /// <summary>
    /// A line beyond the required count is an error and resets the whole board. For example, with
    /// needLines 2, the third line triggers a reset.
    /// </summary>
    public void AddLine()
    {
        linesAdded++;
        if(linesAdded == needLines)
        {
            electroLight.DOFade(1f, 0.1f);
            AudioManager.Instance.PlaySound("Magic");
        }
        else if(linesAdded > needLines)
        {
            AudioManager.Instance.PlaySound("Error");
            controller.ResetBoard();
        }
        else
        {
            text.text = (needLines - linesAdded).ToString();
        }
    }

    /// <summary>
    /// The light is set instantly rather than tweened, and a fade still running is stopped, so a
    /// reset takes effect at once.
    /// </summary>
    public void ResetCell()
    {
        electroLight.DOKill();
        electroLight.color = new Color(1f, 1f, 1f, 0f);
        linesAdded = 0;
        text.text = needLines.ToString();
    }
}
