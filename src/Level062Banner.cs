/*
 * Holds the banner figures still to be found. Highlight fades in and removes each one whose object
 * name matches, so each name counts once. When the list is empty both spectacle halves lose their
 * colliders. After one second the banner and halves are hidden and the opened doors fade in before
 * CompleteLevel.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class Level062Banner : MonoBehaviour
{
    public List<SpriteRenderer> bannerFigures;
    public Level062SpectaclesPart redPart;
    public Level062SpectaclesPart bluePart;
    public LocationController controller;
    public SpriteRenderer openedDoors;

    public void Highlight (string name)
    {
        for (int i = 0; i < bannerFigures.Count; i++)
        {
            if (bannerFigures[i].transform.name == name)
            {
                bannerFigures[i].DOFade(1.0f, 0.5f);
                bannerFigures.Remove(bannerFigures[i]);
                AudioManager.Instance.PlaySound("Magic");
                if (bannerFigures.Count == 0)
                {
                    redPart.DeactivateCollider();
                    bluePart.DeactivateCollider();
                    Invoke("Complete", 1f);
                }
            }
        }
    }

    void Complete ()
    {
        gameObject.SetActive(false);
        redPart.Deactivate();
        bluePart.Deactivate();
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1.0f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
    }
}
