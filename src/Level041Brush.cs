/*
 * The brush is not destroyed on use. Using it on the jar disables its collider, snaps it to a set
 * pose, parents it to the jar and calls Activate. When the shake completes, the key pops up and
 * back down and gets its collider, the jar slides, the chalk is hidden and the water turns red.
 */
using UnityEngine;
using DG.Tweening;

public class Level041Brush : ShakePhoneBehaviours
{
    public GameObject key;
    public GameObject chalk;
    public GameObject jar;

    public SpriteRenderer shadow;
    public SpriteRenderer water;

    public override void Start ()
    {
        Entity entity = GetComponent<Entity>();
        entity.IsDestroy = false;

        entity.onBeginDrag.AddAction(() => {
            shadow.enabled = false;
        });
        entity.onReset.AddAction(() => {
            shadow.enabled = true;
        });
        entity.onUse.AddAction(PutInJar);
        onShakeComplete.AddAction(OnShake);
    }

    void PutInJar()
    {
        GetComponent<Collider2D>().enabled = false;

        // The pose is set in world space before parenting, and SetParent keeps the world position
        // by default, so the brush stays where it was placed.
        transform.position = new Vector3(-0.1f, -0.5f, -0.02f);
        transform.eulerAngles = new Vector3(0f, 0f, 115f);
        transform.SetParent(jar.transform);
        Activate();
    }

    void OnShake()
    {
        AudioManager.Instance.PlaySound("Magic");

        key.SetActive(true);

        // The key rises 0.5 over 0.3 seconds. The return target is read when the first tween
        // finishes, so after a 0.2 second delay it drops 0.5 back to its starting height.
        key.transform.DOLocalMoveY(key.transform.localPosition.y + 0.5f, 0.3f).OnComplete(() => {
            key.transform.DOLocalMoveY(key.transform.localPosition.y - 0.5f, 0.3f).SetDelay(0.2f).OnComplete(() => {
                key.GetComponent<Collider2D>().enabled = true;
            });

            jar.transform.DOLocalMoveX(-0.8f, 0.4f);
        });

        chalk.SetActive(false);
        water.color = new Color(1, 0, 0, 0.7f);
        enabled = false;
    }
}
