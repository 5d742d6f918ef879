/*
 * Tips a bucket over when the player slides up on it, then turns its three loose balls into
 * separate snowballs. Start records the bucket's position and each snowball's position, and hooks
 * DropBucket to the slide component's top-slide event. DropBucket spins the bucket and lifts it;
 * only when the lift ends does it drop back and send the balls out.
 */
using DG.Tweening;
using UnityEngine;

public class Level090Bucket : MonoBehaviour
{    
    public GameObject cover;        
    public Transform ball_1;        
    public Transform ball_2;        
    public Transform ball_3;        
    
    public Level090Snowball snowball_1;
    public Level090Snowball snowball_2;
    public Level090Snowball snowball_3;

    /// <summary>
    /// The bucket's resting position from Start; the lift goes 0.5 above its y and the drop returns
    /// to it.
    /// </summary>
    Vector3 startPos;
    
    
    

    /// <summary>
    /// Saved in Start as the spots the balls fly to, using only their x and y.
    /// </summary>
    Vector3 sb1Pos;    
    Vector3 sb2Pos;    
    Vector3 sb3Pos;
    SlideBehaviours behaviour;
    // Start is called before the first frame update
    void Start()
    {        
        startPos = transform.position;
        behaviour = GetComponent<SlideBehaviours>();
        behaviour.onTopSlide.AddAction(DropBucket);

        sb1Pos = snowball_1.transform.position;
        sb2Pos = snowball_2.transform.position;
        sb3Pos = snowball_3.transform.position;
    }   
    

    void DropBucket()
    {
        behaviour.enabled = false;
        cover.SetActive(false);
        transform.DORotate(new Vector3(0,0,180), 0.5f).SetEase(Ease.Linear);
        transform.DOMoveY(startPos.y+0.5f, 0.3f).OnComplete(() => {
            AudioManager.Instance.PlaySound("Drop");
            transform.DOMoveY(startPos.y, 0.5f);
            // The flights last 0.33, 0.66 and 1 seconds, so the balls land one after another at z
            // -0.08. Each ball is hidden and its snowball shown only when that ball's own flight
            // ends.
            ball_1.DOMove(new Vector3(sb1Pos.x, sb1Pos.y, -0.08f), 0.33f).OnComplete(() => {
                ball_1.gameObject.SetActive(false);
                snowball_1.gameObject.SetActive(true);
            });
            ball_2.DOMove(new Vector3(sb2Pos.x, sb2Pos.y, -0.08f), 0.66f).OnComplete(() => {
                ball_2.gameObject.SetActive(false);
                snowball_2.gameObject.SetActive(true);
            });
            ball_3.DOMove(new Vector3(sb3Pos.x, sb3Pos.y, -0.08f), 1f).OnComplete(() => {
                ball_3.gameObject.SetActive(false);
                snowball_3.gameObject.SetActive(true);
            });
            enabled = false;
        });
    }
     
}
