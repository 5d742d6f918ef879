/*
 * Checks the animal puzzle. Victory needs every animal to be in its winning place. On success all
 * shadows show their silhouettes and the animals and shadows are disabled. Two seconds later the
 * stands slide apart and the door fades in before the level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level040Controller : MonoBehaviour
{
    public Level040Animal[] animals;
    public Level040Shadow[] shadows;
    public SpriteRenderer openedDoor;
    public SpriteRenderer stand1;
    public SpriteRenderer stand2;
    public LocationController controller;

    public void CheckVictory()
    {
        bool isVictory = true;
        // An empty animals array counts as a win.
        for (int i = 0; i < animals.Length; i++) {
            if (animals[i].currPlace != animals[i].winningPlace) {
                isVictory = false;
                break;
            }
        }

        if (isVictory) {
            AudioManager.Instance.PlaySound("Magic");
            for (int i = 0; i < shadows.Length; i++) {
                shadows[i].ShowSilhouette();
            }

            StartCoroutine(Complete());
        }
    }

    IEnumerator Complete()
    {
        // Shadows are indexed with the animals' index, so shadows needs at least as many entries
        // as animals.
        for (int i = 0; i < animals.Length; i++) {
            animals[i].Deactivate();
            shadows[i].Deactivate();
        }

        yield return new WaitForSeconds(2f);

        stand1.transform.DOLocalMoveX(-3.8f, 1f);
        stand2.transform.DOLocalMoveX(3.8f, 1f);

        AudioManager.Instance.PlaySound("Unlock");

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });
    }
}
