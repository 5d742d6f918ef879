/*
 * A tappable line that cycles tiles along its ordered points. A tap turns off the collider and
 * plays a quick shrink and restore of the scale. The collider comes back only while the line is
 * active. Each rotation moves every point's tile to a neighbouring point and wraps the end tile
 * around to the other end. It then tweens each tile to its new point and asks the controller to
 * check.
 */
using DG.Tweening;
using UnityEngine;

public class Level093Line : TapBehaviour
{    
    public Level093Point[] points;
    public Level093Controller controller;

    public bool isCW;
    public bool isHorizontal;

    bool isActive;
    
    Collider2D lineCollider;
    // Start is called before the first frame update
    void Start()
    {        
        lineCollider = GetComponent<Collider2D>();
        isActive = true;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        lineCollider.enabled = false;
        AudioManager.Instance.PlaySound("MenuClick");
        transform.DOScale(new Vector3(0.9f, 0.9f, 1f), 0.15f).OnComplete(() => {
            transform.DOScale(new Vector3(1f, 1f, 1f), 0.15f).OnComplete(() => {
                if(isActive) {
                    lineCollider.enabled = true;
                }
            });
        });
        Rotate();
    }

    /// <summary>
    /// With points A, B, C holding tiles a, b, c, a non-CW turn gives b, c, a and a CW turn gives
    /// c, a, b. An empty points array does nothing.
    /// </summary>
    void Rotate() {
        if(points.Length >0){
            if(!isCW)
            {
                Transform p1child = points[0].transform.GetChild(0);
                if(isHorizontal) {
                    // The wrapping tile is first placed at x 2.32 or y -1.92, so its tween into
                    // the last point starts from there.
                    p1child.position = new Vector3(2.32f, p1child.position.y, p1child.position.z);
                }
                else {
                    p1child.position = new Vector3(p1child.position.x, -1.92f, p1child.position.z);
                }
                for (int i = 0; i < points.Length -1; i++)
                {

                    points[i+1].Child.SetParent(points[i].transform);
                }
                
                p1child.SetParent(points[points.Length - 1].transform);

                for (int i = 0; i < points.Length; i++)
                {
                    
                    points[i].Move();
                }

                controller.Check();
            }
            else
            {
                Transform pkchild = points[points.Length-1].transform.GetChild(0);
                if(isHorizontal) {
                    // The same jump for the clockwise turn, to x -2.32 or y 2.72, before the tile
                    // moves to the first point.
                    pkchild.position = new Vector3(-2.32f, pkchild.position.y, pkchild.position.z);
                }
                else {
                    pkchild.position = new Vector3(pkchild.position.x, 2.72f, pkchild.position.z);
                }

                for (int i = 0; i < points.Length-1; i++)
                {

                    points[i].Child.SetParent(points[i+1].transform);
                }
                
                pkchild.SetParent(points[0].transform);

                for (int i = 0; i < points.Length; i++)
                {
                    
                    points[i].Move();
                }

                controller.Check();
            }
                    
        }
    }

    public void Deactivate() {
        GetComponent<Collider2D>().enabled = false;
        isActive = false;
        enabled = false;
    }
     
}
