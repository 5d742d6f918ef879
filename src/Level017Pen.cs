/*
 * Using the pen enables the pencil case's collider, fades in the first of the Entity's objects and
 * stops the pen responding. Its shadow hides during a drag and returns on reset.
 */
using UnityEngine;
using DG.Tweening;

public class Level017Pen : MonoBehaviour {
  public GameObject pencilCase;
  public SpriteRenderer penShadow;

  void Start () {
    GetComponent<Entity> ().onUse.AddAction (() => {
      pencilCase.GetComponent<Collider2D>().enabled = true;
      // This requires objects to hold at least one entry that has a SpriteRenderer.
      GetComponent<Entity>().objects[0].GetComponent<SpriteRenderer>().DOFade(1f, .5f);
      AudioManager.Instance.PlaySound("CottonRip");
      GetComponent<Collider2D>().enabled = false;
      enabled = false;
    });
    GetComponent<Entity>().onBeginDrag.AddAction(() => {
      penShadow.GetComponent<SpriteRenderer>().enabled = false;
    });
    GetComponent<Entity>().onReset.AddAction(() => {
      penShadow.GetComponent<SpriteRenderer>().enabled = true;
    });
  }
}
