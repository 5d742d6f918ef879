/*
 * When the cup's drag completes, it adds the tank to the bucket's objects and hides itself.
 */
using UnityEngine;

public class Level016Cup : DragBehaviours {
  public Entity bucket;
  public Transform tank;

  public override void Start () {
    base.Start ();

    onComplete.AddAction (() => {
      bucket.objects.Add (tank);
      gameObject.SetActive (false);
      enabled = false;
    });
  }
}
