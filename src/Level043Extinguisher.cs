/*
 * Extinguisher in a chain of uses: once the tack adds the fire as a target, using the extinguisher
 * on it sprays it out and makes the key a target for the tongs. Its shadow hides during a drag and
 * returns when the entity resets.
 */
using UnityEngine;
using System.Collections;

public class Level043Extinguisher : MonoBehaviour
{
    public SpriteRenderer shadow;
    public SpriteRenderer smoke;
    public SpriteRenderer fire;
    public Entity tongs;
    public Transform key;
    public ParticleSystem steam;
    public GameObject blackSmoke;
    private Collider2D coll;

	private void Start ()
    {
        Entity e = GetComponent<Entity>();
        e.IsDestroy = false;
        e.onBeginDrag.AddAction(delegate ()
        {
            shadow.enabled = false;
        });
        e.onReset.AddAction(delegate ()
        {
            shadow.enabled = true;
        });
        e.onUse.AddAction(OnUse);
        coll = GetComponent<Collider2D>();
	}
	
    void OnUse()
    {
        coll.enabled = false;
        // From here on the tongs can be used on the key.
        tongs.objects.Add(key);

        transform.localScale = new Vector3(-1, 1, 1);
        transform.position = new Vector3(1.32f, -0.55f, -0.05f);
        smoke.enabled = true;
        steam.Play();
        AudioManager.Instance.PlaySound("Extenguisher");
        StartCoroutine(Fade());
    }

    /// <summary>
    /// After two seconds the fire and black smoke vanish and the extinguisher object itself is
    /// deactivated.
    /// </summary>
    IEnumerator Fade()
    {
        yield return new WaitForSeconds(2);

        fire.enabled = false;
        blackSmoke.SetActive(false);

        gameObject.SetActive(false);
    }
}
