/*
 * Using the shawl fades the mud away over 0.5 seconds with a cleaning sound.
 */
using DG.Tweening;
using UnityEngine;

public class Level082Shawl : MonoBehaviour
{
    public Collider2D button;
    public SpriteRenderer mud;

    private Entity shawlEntity;

    private void Start()
    {
        shawlEntity = GetComponent<Entity>();

        shawlEntity.onUse.AddAction(CleanButton);
    }

    private void CleanButton()
    {
        mud.DOFade(0, 0.5f).OnComplete(() =>
        {
            // The button becomes tappable only after the mud is fully gone.
            button.enabled = true;
        });

        AudioManager.Instance.PlaySound("Cleaning", 1f);
    }
}
