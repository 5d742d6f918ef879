/*
 * A snowball that rolls into place when slid left or right. Either slide disables the collider
 * and, over 0.7 seconds, moves and scales the ball toward obj's starting position while turning it
 * 90 degrees in the slide direction. Afterwards it shows obj, enables the snowman element if one
 * is set, and hides itself.
 */
using DG.Tweening;
using UnityEngine;

public class Level090Snowball : MonoBehaviour
{    
    public GameObject obj;

    public Entity snowmanElement;

    public Vector3 scaleOnEnd;
    Vector3 objPos;

    Collider2D sbCollider;

    SlideBehaviours behaviour;
    // Start is called before the first frame update
    void Start()
    {
        behaviour = GetComponent<SlideBehaviours>();
                
        behaviour.onLeftSlide.AddAction(() => {
            MoveSnowball();
            RotateCCW();
        });

        behaviour.onRightSlide.AddAction(() => {
            MoveSnowball();
            RotateCW();
        });

        objPos = obj.transform.position;

        sbCollider = GetComponent<Collider2D>();
    }    

    void MoveSnowball()
    {
        sbCollider.enabled = false;
        AudioManager.Instance.PlaySound("Pull");
        transform.DOScale(scaleOnEnd, 0.7f);
        transform.DOMove(objPos, 0.7f).OnComplete(() => {
            obj.SetActive(true);
            // snowmanElement may be left unassigned, so it is enabled only when set.
            if(snowmanElement != null) {
                snowmanElement.enabled = true;
            }
            gameObject.SetActive(false);
            enabled = false;
        });
    }

    void RotateCW()
    {
        transform.DORotate(new Vector3(0,0,-90), 0.7f);
    }

    void RotateCCW()
    {
        transform.DORotate(new Vector3(0,0,90), 0.7f);
    }
}
