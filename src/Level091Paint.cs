/*
 * Using the paint plays a water sound, fades in the spot, and adds the spot to the foot entity's
 * objects.
 */
using DG.Tweening;
using UnityEngine;

public class Level091Paint : MonoBehaviour
{    
    public Entity foot;

    public SpriteRenderer spot;
    Entity paintEntity;
    // Start is called before the first frame update
    void Start()
    {        
        paintEntity = GetComponent<Entity>();
        paintEntity.onUse.AddAction(OnUse);
    }

    void OnUse()
    {
        AudioManager.Instance.PlaySound("Water");
        spot.DOFade(1, 0.2f);
        foot.objects.Add(spot.transform);
    }
     
}
