/*
 * When the key is used, it plays the unlock sound, fades the lock out while moving it to y 0.25,
 * and fades the doors in. The level completes only after the door fade ends; the key object itself
 * is hidden at once.
 */
using DG.Tweening;
using UnityEngine;

public class Level090Key : MonoBehaviour
{    
    public SpriteRenderer doors;
    public SpriteRenderer doorLock;
    public LocationController controller;

    Entity keyEntity;
    // Start is called before the first frame update
    void Start()
    {        
        keyEntity = GetComponent<Entity>();
        keyEntity.IsDestroy = false;
        keyEntity.onUse.AddAction(OnKeyUse);
    }

    void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");
        doorLock.DOFade(0, 0.5f);
        doorLock.transform.DOMoveY(0.25f, 0.5f);
        doors.DOFade(1, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
            enabled = false;
        });
        gameObject.SetActive(false);
    }
     
}
