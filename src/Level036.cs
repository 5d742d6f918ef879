/*
 * Builds a scarecrow through Entity callbacks. After the bag entity resets, a tap reveals the
 * empty bag and the potato. Using the empty bag turns it into a hay bag and makes it the jacket's
 * target. The jacket's combine places the body and opens the pumpkin's target, and the pumpkin
 * opens the hat's. Using the hat starts the scarecrow's sway and the ravens' flight, which enables
 * the key. Using the key opens the door and completes the level.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Level036Bag : TapBehaviour
{
	public LocationController controller;
	public Transform rope;
	public Transform pumpkinPlace;
	public Transform hatPlace;
	public Transform[] ravens;
	public SpriteRenderer[] ravenWings;
	public GameObject emptyBag;
	public GameObject body;
	public GameObject jacket;
	public GameObject pumpkin;
	public GameObject hat;
	public GameObject key;
	public GameObject scarecrow;
	public SpriteRenderer potato;
	public SpriteRenderer jacketShadow;
	public SpriteRenderer pumpkinShadow;
	public SpriteRenderer hatShadow;
	public SpriteRenderer openedDoor;
	public Sprite hayBag;

	private AudioSource ravenSound;
	private Transform scarecrowTransform;
	private Entity e;
	/// <summary>
	/// Cleared only in BagReset; until then OnTap does nothing.
	/// </summary>
	private bool isHidden = true;

	void Start()
	{
		e = GetComponent<Entity>();
		e.IsDestroy = false;
		e.startPosition = new Vector3(0f, -2f, 
		                               -0.035f);
		e.onReset.AddAction(BagReset);

		Entity emptyBagEntity = emptyBag.GetComponent<Entity>();
		emptyBagEntity.IsDestroy = false;
		// The empty bag is kept and returns after use, so it stays in the scene to become the
		// jacket's target.
		emptyBagEntity.IsReturnAfterUse = true;
        emptyBagEntity.minDistanceToUse = 1f;
		emptyBagEntity.onUse.AddAction(OnEmptyBagUse);

		Entity pumpkinEntity = pumpkin.GetComponent<Entity>();
		pumpkinEntity.IsDestroy = false;
		pumpkinEntity.minDistanceToUse = 1f;
		pumpkinEntity.onBeginDrag.AddAction(() => { pumpkinShadow.enabled = false; });
		pumpkinEntity.onReset.AddAction(() => { pumpkinShadow.enabled = true; });
		pumpkinEntity.onUse.AddAction(OnPumpkinUse);

		Entity hatEntity = hat.GetComponent<Entity>();
		hatEntity.IsDestroy = false;
		hatEntity.minDistanceToUse = 1f;
		hatEntity.startPosition = new Vector3(-0.97f, 3.36f, -0.025f);
		hatEntity.onUse.AddAction(OnHatUse);

		key.GetComponent<Entity>().onUse.AddAction(OnKeyUse);


		scarecrowTransform = scarecrow.GetComponent<Transform>();
		ravenSound = scarecrow.GetComponent<AudioSource>();
	}

	private void OnKeyUse()
	{
		AudioManager.Instance.PlaySound("Unlock");
		openedDoor.DOFade(1f, 0.5f).OnComplete(() => { controller.CompleteLevel(true); this.enabled = false; });
	}

	private void OnHatUse()
	{
		// Snaps the hat onto the spot it was used on and parents it to the scarecrow, so it
		// follows the sway started below.
		hat.GetComponent<Transform>().position = hat.GetComponent<Entity>().GetUsedObject().position;
		hat.GetComponent<Transform>().DORotate(new Vector3(0f, 0f, 0f), 0.1f);
		hat.GetComponent<Collider2D>().enabled = false;
		hatShadow.enabled = true;
		hat.GetComponent<Transform>().SetParent(scarecrow.GetComponent<Transform>());
		AudioManager.Instance.PlaySound("Magic");
		// ScarecrowMove never exits on its own, and disabling this component after the key is used
		// does not end it.
		StartCoroutine(ScarecrowMove());
		StartCoroutine(Ravens());
	}

	private void OnPumpkinUse()
	{
		pumpkin.GetComponent<Transform>().position = pumpkin.GetComponent<Entity>().GetUsedObject().position;
		pumpkin.GetComponent<Collider2D>().enabled = false;
		pumpkinShadow.enabled = true;
		pumpkin.GetComponent<Transform>().SetParent(scarecrow.GetComponent<Transform>());
		// The hat can be used only after the pumpkin, because hatPlace becomes a target only here.
		hat.GetComponent<Entity>().objects.Add(hatPlace);
		AudioManager.Instance.PlaySound("Magic");
	}

	private void OnEmptyBagUse()
	{
		AudioManager.Instance.PlaySound("CrackBone");
		emptyBag.GetComponent<Collider2D>().enabled = false;
		emptyBag.GetComponent<SpriteRenderer>().sprite = hayBag;
		// The filled bag becomes the jacket's target, and the jacket's combine handler then hides
		// it.
		jacket.GetComponent<Entity>().objects.Add(emptyBag.GetComponent<Transform>());
	}

	private void BagReset()
	{
		// Switches the bag from a draggable entity to a tap target. The rope's collider is turned
		// on, and clearing isHidden lets OnTap act.
		e.enabled = false;
		GetComponent<Collider2D>().enabled = false;
		rope.GetComponent<Collider2D>().enabled = true;
		isHidden = false;
		AudioManager.Instance.PlaySound("WindShort");
	}

	public override void OnTap(Vector2 tapPosition)
	{
		if (!isHidden)
		{
			AudioManager.Instance.PlaySound("Magic");
			GetComponent<SpriteRenderer>().enabled = false;
			// The empty bag becomes usable only now, as it fades in, and the rope's collider is
			// turned back off.
			emptyBag.GetComponent<Collider2D>().enabled = true;
			emptyBag.GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
			potato.GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
			rope.GetComponent<Collider2D>().enabled = false;
		}
	}

	IEnumerator Ravens()
	{
		// The ravens fly three linear 0.5-second legs while their wings fade in, out and in again.
		// ravens needs at least three entries. The key is enabled as the last leg starts, not when
		// it ends.
		yield return new WaitForSeconds(0.5f);
		ravenSound.Play();
		for (int i = 0; i < ravenWings.Length; i++)
		{
			ravenWings[i].DOFade(1f, 0.5f);
		}
		ravens[0].DOMove(new Vector3(-0.52f, -0.76f, -0.031f), 0.5f).SetEase(Ease.Linear);
		ravens[1].DOMove(new Vector3(0.85f, -0.49f, -0.03f), 0.5f).SetEase(Ease.Linear);
		ravens[2].DOMove(new Vector3(-0.12f, 0.32f, -0.029f), 0.5f).SetEase(Ease.Linear);
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < ravenWings.Length; i++)
		{
			ravenWings[i].DOFade(0f, 0.5f);
		}
		ravens[0].DOMove(new Vector3(-1.19f, -0.31f, -0.031f), 0.5f).SetEase(Ease.Linear);
		ravens[1].DOMove(new Vector3(1.45f, -0.05f, -0.03f), 0.5f).SetEase(Ease.Linear);
		ravens[2].DOMove(new Vector3(-1.05f, 0.85f, -0.029f), 0.5f).SetEase(Ease.Linear);
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < ravenWings.Length; i++)
		{
			ravenWings[i].DOFade(1f, 0.5f);
		}
		ravens[0].DOMove(new Vector3(-3.44f, -0.37f, -0.031f), 0.5f).SetEase(Ease.Linear);
		ravens[1].DOMove(new Vector3(3.41f, 0.45f, -0.03f), 0.5f).SetEase(Ease.Linear);
		ravens[2].DOMove(new Vector3(-3.3f, 3.1f, -0.029f), 0.5f).SetEase(Ease.Linear);
		key.GetComponent<Collider2D>().enabled = true;
	}

	IEnumerator ScarecrowMove()
	{
		while(true)
		{
			// One cycle lasts 2 seconds: to -5 degrees in 0.5 s, across to +5 in 1 s, then back to
			// 0 in 0.5 s. Each wait matches its tween, so the rotations never overlap.
			scarecrowTransform.DORotate(new Vector3(0f, 0f, -5f), 0.5f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.5f);
			scarecrowTransform.DORotate(new Vector3(0f, 0f, 5f), 1f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(1f);
			scarecrowTransform.DORotate(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(0.5f);
		}
	}
}

public class Level036Jacket : MonoBehaviour 
{
	public SpriteRenderer jacketShadow;
	public GameObject emptyBag;
	public GameObject body;
	public GameObject pumpkin;
	public Transform pumpkinPlace;

	private Entity jacketEntity;

	private void Start()
	{
		jacketEntity = GetComponent<Entity>();
		jacketEntity.onCombine.AddAction(CreateBody);
		jacketEntity.onBeginDrag.AddAction(() => { jacketShadow.enabled = false; });
		jacketEntity.onReset.AddAction(() => { jacketShadow.enabled = true; });
	}

	private void CreateBody()
	{
		// Runs on the jacket's combine. It moves the body into place, hides the filled bag and
		// makes pumpkinPlace a target for the pumpkin.
		body.GetComponent<Transform>().localPosition = new Vector3(0.2f, 1.56f, 0f);
		emptyBag.SetActive(false);
		pumpkin.GetComponent<Entity>().objects.Add(pumpkinPlace);
	}

}
