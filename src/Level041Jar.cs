/*
 * Tapping the jar once slides it to x = 0. If the chalk is active, the chalk bobs and the jar is
 * added to the brush's targets. ActivateBrush does this only after the jar has been tapped, so the
 * tap and the board's completion can happen in either order.
 */
using UnityEngine;
using DG.Tweening;

public class Level041Jar : TapBehaviour
{
    public GameObject chalk;
    public Entity brushEntity;
    bool isUsed = false;

    public override void OnTap(Vector2 tapPosition)
    {
        isUsed = true;

        transform.DOMoveX(0f, 0.7f);
        AudioManager.Instance.PlaySound("DragWoodLooped");


        GetComponent<Collider2D>().enabled = false;
        // If the chalk is still inactive here, the board's Deactivate later calls ActivateBrush
        // instead.
        if (chalk.activeSelf) {
            chalk.transform.DOLocalMoveY(chalk.transform.localPosition.y + 0.5f, 0.3f).SetDelay(0.2f).OnComplete(() => {
                chalk.transform.DOLocalMoveY(chalk.transform.localPosition.y - 0.5f, 0.3f);
                ActivateBrush();
            });
        }
    }

    public void ActivateBrush()
    {
        if (isUsed) {
            brushEntity.objects.Add(transform);
        }
    }
}
