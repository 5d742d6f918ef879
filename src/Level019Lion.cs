/*
 * Runs the lion puzzle as a chain of collider unlocks. Tapping the lion raises the eyelids, opens
 * door1 and enables ball1. Placing ball1 opens door2 and enables ball2, and placing ball2 opens
 * door3 and enables ball3. Ball4 is enabled separately when the pedestal door drag completes.
 * Every placement increments stones, and the fourth frees the key, whose use completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level019Lion : TapBehaviour {
  public SpriteRenderer door1;
  public SpriteRenderer door2;
  public SpriteRenderer door3;
  public SpriteRenderer closedJaw;
  public SpriteRenderer openedDoor;
  public SpriteRenderer ball4Shadow;
  public SpriteRenderer keyShadow;
  public GameObject key;
  public GameObject pedestalDoor;
  public GameObject ball1;
  public GameObject ball2;
  public GameObject ball3;
  public GameObject ball4;
  public Transform eyelids;
  public LocationController controller;
  /// <summary>
  /// This counts placed balls, and CheckStones acts only when the count equals 4.
  /// </summary>
  private int stones;

  public override void OnTap (Vector2 tapPosition) {
    GetComponent<Collider2D> ().enabled = false;
    // Ball1 becomes usable only after the 0.7-second eyelid raise finishes.
    eyelids.DOLocalMoveY (1f, .7f).OnComplete(() => {
      door1.DOFade (0f, .5f);
      AudioManager.Instance.PlaySound ("Magic");
      ball1.GetComponent<Collider2D> ().enabled = true;
    });
  }

  void Start () {
    key.GetComponent<Entity> ().onUse.AddAction (OnKeyUse);
    key.GetComponent<Entity> ().onBeginDrag.AddAction(() => {
      keyShadow.enabled = false;
    });
    key.GetComponent<Entity> ().onReset.AddAction(() => {
      keyShadow.enabled = true;
    });
    // IsDestroy is set to false on all four balls; each placement handler then moves its ball to
    // its first target's position.
    ball1.GetComponent<Entity> ().IsDestroy = false;
    ball2.GetComponent<Entity> ().IsDestroy = false;
    ball3.GetComponent<Entity> ().IsDestroy = false;
    ball4.GetComponent<Entity> ().IsDestroy = false;
    ball1.GetComponent<Entity> ().onUse.AddAction (Ball1PlaceOn);
    ball2.GetComponent<Entity> ().onUse.AddAction (Ball2PlaceOn);
    ball3.GetComponent<Entity> ().onUse.AddAction (Ball3PlaceOn);
    ball4.GetComponent<Entity> ().onUse.AddAction (Ball4PlaceOn);
    ball4.GetComponent<Entity> ().onBeginDrag.AddAction(() => {
      ball4Shadow.enabled = false;
    });
    ball4.GetComponent<Entity> ().onReset.AddAction(() => {
      ball4Shadow.enabled = true;
    });
    // This is the only place that enables ball4. The pedestal door's own collider is switched off
    // once its drag completes.
    pedestalDoor.GetComponent<DragBehaviours> ().onComplete.AddAction (() => {
      ball4.GetComponent<Collider2D> ().enabled = true;
      pedestalDoor.GetComponent<Collider2D> ().enabled = false;
    });
  }

  void OnKeyUse () {
    AudioManager.Instance.PlaySound ("Unlock");
    openedDoor.DOFade (1f, .5f).OnComplete (() => {
      controller.CompleteLevel (true);
      enabled = false;
    });
    // Both colliders are disabled immediately, while enabled is cleared only after the door fade
    // and the level completion.
    key.GetComponent<Collider2D> ().enabled = false;
    GetComponent<Collider2D> ().enabled = false;
  }

  void Ball1PlaceOn () {
    stones++;
    ball1.GetComponent<Collider2D>().enabled = false;
    // The ball snaps to the first Transform in its Entity's objects, so that list needs at least
    // one entry.
    ball1.GetComponent<Transform> ().position = ball1.GetComponent<Entity>().objects[0].position;
    door2.DOFade (0f, .5f);
    ball2.GetComponent<Collider2D>().enabled = true;
    AudioManager.Instance.PlaySound ("Magic");
  }

  void Ball2PlaceOn () {
    stones++;
    ball2.GetComponent<Collider2D>().enabled = false;
    ball2.GetComponent<Transform> ().position = ball2.GetComponent<Entity>().objects[0].position;
    door3.DOFade (0f, .5f);
    ball3.GetComponent<Collider2D>().enabled = true;
    AudioManager.Instance.PlaySound ("Magic");
  }

  void Ball3PlaceOn () {
    stones++;
    ball3.GetComponent<Collider2D>().enabled = false;
    ball3.GetComponent<Transform> ().position = ball3.GetComponent<Entity>().objects[0].position;
    AudioManager.Instance.PlaySound ("Magic");
    // Ball3 and ball4 both call CheckStones because they are the last steps of two independent
    // chains, which can finish in either order.
    CheckStones ();
  }

  void Ball4PlaceOn () {
    stones++;
    ball4.GetComponent<Collider2D>().enabled = false;
    ball4.GetComponent<Transform> ().position = ball4.GetComponent<Entity>().objects[0].position;
    AudioManager.Instance.PlaySound ("Magic");
    CheckStones ();
  }

  void CheckStones () {
    // After ball1, ball2 and ball3 are placed, stones is 3 and nothing happens. Placing ball4
    // makes it 4, which opens the jaw, lifts the eyelids further to 1.13 and enables the key.
    if (stones == 4) {
      eyelids.DOLocalMoveY (1.13f, .7f);
      closedJaw.DOFade (0f, .3f);
      key.GetComponent<Collider2D> ().enabled = true;
    }
  }
}
