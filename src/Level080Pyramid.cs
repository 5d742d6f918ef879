/*
 * Tracks how many snowballs sit on this pyramid, up to three, and keeps freeSnows as the snowballs
 * that are not on it. When it is full, the pyramid is removed from every free snowball's list of
 * use targets, and at two or fewer it is added back. It shows the middle or big snow sprite by
 * count. The wire and detonator become usable again only when the count returns to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level080Pyramid : MonoBehaviour
{
    public Collider2D wire;

    public int count;

    public Level080Detonator detonator;

    /// <summary>
    /// Snowballs not on this pyramid, edited by AddSnow and RemoveSnow as snowballs arrive and
    /// leave.
    /// </summary>
    public List<Level080Snow> freeSnows;

    public SpriteRenderer middleSnow;
    public SpriteRenderer bigSnow;

    public void AddSnow(Level080Snow s)
    {
        count++;

        freeSnows.Remove(s);

        // For example, placing the third snowball removes this pyramid as a target, so no free
        // snowball can be used on it as a fourth.
        if (count == 3)
        {
            for (int i = 0; i < freeSnows.Count; i++)
            {
                freeSnows[i].snowEntity.objects.Remove(transform);
            }
        }

        DrawSnow();

        // Any snowball here turns off the wire and the detonator. The detonator is optional, hence
        // the null check.
        wire.enabled = false;

        if (detonator != null)
        {
            detonator.ChangeCollider(false);
        }
    }

    public void RemoveSnow(Level080Snow s)
    {
        count--;

        freeSnows.Add(s);

        // The Contains check stops the same target being added twice when the count drops from 2
        // to 1.
        if (count <= 2)
        {
            for (int i = 0; i < freeSnows.Count; i++)
            {
                if (!freeSnows[i].snowEntity.objects.Contains(transform))
                {
                    freeSnows[i].snowEntity.objects.Add(transform);
                }
            }
        }

        DrawSnow();

        if(count == 0)
        {
            wire.enabled = true;

            if (detonator != null)
            {
                detonator.ChangeCollider(true);
            }
        }
    }

    void DrawSnow()
    {
        // Counts 0 and 1 both hide both overlays; 2 shows the middle sprite and 3 the big one.
        switch (count)
        {
            case 0:
                middleSnow.enabled = false;
                bigSnow.enabled = false;
                break;

            case 1:
                middleSnow.enabled = false;
                bigSnow.enabled = false;
                break;

            case 2:
                middleSnow.enabled = true;
                bigSnow.enabled = false;
                break;

            case 3:
                middleSnow.enabled = false;
                bigSnow.enabled = true;
                break;
        }
    }
}
