/*
 * Drives a hammer puzzle: using the hammer plays a two-step swing tween, sparks and a clang, then
 * sends the hammer back to its start position and fires its reset callbacks. If the pieces list
 * holds exactly four entries, the pieces fade out and the key fades in and becomes usable; with
 * any other count the pieces only shake.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Level006Hammer : MonoBehaviour {
    public List<Level006MetalPiece> pieces;
    public Sprite hangingHammer;
    public GameObject hanger;
    public GameObject key;
    public ParticleSystem sparks;
    Entity entity;
    Transform hammerTransform;
    /// <summary>
    /// Set once the key appears, so that a later reset keeps the hammer's collider off.
    /// </summary>
    bool isKeyActive;

    void Start() {
        entity = GetComponent<Entity>();
        hammerTransform = GetComponent<Transform>();
        entity.onUse.AddAction(OnHammerUse);
        entity.onBeginDrag.AddAction(OnHammerBeginDrag);
        entity.onReset.AddAction(OnHammerReset);
        entity.IsDestroy = false;
    }

    void OnHammerBeginDrag() {
        transform.eulerAngles = new Vector3(0f, 0f, 115);
        hanger.SetActive(false);
    }

    void OnHammerReset() {
        transform.eulerAngles = new Vector3(0f, 0f, 0f);
        hanger.SetActive(true);
        if (!isKeyActive) GetComponent<Collider2D>().enabled = true;
    }

    void OnHammerUse() {
        // The collider stays off for the whole swing; OnHammerReset turns it back on unless the
        // key is already active.
        GetComponent<Collider2D>().enabled = false;
        hammerTransform.position = new Vector3(1.35f, 0.4f, -0.03f);
        hammerTransform.DORotate(new Vector3(0f, 0f, 155), 0.3f, RotateMode.Fast).OnComplete(()=> { 
            hammerTransform.DORotate(new Vector3(0f, 0f, 115), 0.3f, RotateMode.Fast).OnComplete(()=> {
                sparks.Play();
                AudioManager.Instance.PlaySound("Iron");
                hammerTransform.DOMove(entity.startPosition, 0.3f).OnComplete(()=> {
                    // Invoking onReset directly restores the upright rotation, shows the hanger
                    // and re-enables the collider when allowed.
                    entity.onReset.Execute();
                });
                GetComponent<SpriteRenderer>().sprite = hangingHammer;
                if(pieces.Count == 4) {
                    for (int i = 0; i < pieces.Count; i++) {
                        pieces[i].GetComponent<SpriteRenderer>().DOFade(0f, 0.3f);
                    }
                    key.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f).OnComplete(() => {
                        AudioManager.Instance.PlaySound("Magic");
                        key.GetComponent<Collider2D>().enabled = true;
                    });
                    isKeyActive = true;
                    GetComponent<Collider2D>().enabled = false;
                    enabled = false;
                }
                else {
                    for (int i = 0; i < pieces.Count; i++) {
                        pieces[i].GetComponent<Transform>().DOShakeScale(0.3f, 0.5f, 10, 90f, true);
                    }
                }
            });
        });
    }
}
