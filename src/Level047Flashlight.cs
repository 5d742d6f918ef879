/*
 * Flashlight that, once it has batteries, lights a spot in a shader-driven overlay that follows
 * the pointer while dragged, revealing the number sprites. Dropping it resets the light, fades its
 * own sprite back in and hides the numbers again.
 */
using UnityEngine;
using DG.Tweening;

public class Level047Flashlight : MonoBehaviour
{
    public SpriteRenderer shaderObj;
    public bool isBatterysOn;
    public SpriteRenderer[] numbers;
    bool isLight;
    Entity e;
    SpriteRenderer flashlightSprite;

    void Start()
    {
        e = GetComponent<Entity>();
        e.onBeginDrag.AddAction(OnFlashlightDrag);
        e.onEndDrag.AddAction(OnFlashlightEndDrag);
        flashlightSprite = GetComponent<SpriteRenderer>();
        shaderObj.material.SetColor("_Color", Color.clear);
        shaderObj.material.color = new Color(1, 1, 1, 0.75f);
        // The _Light vector holds the light position; x = 5 is the same off value used when a drag
        // ends.
        shaderObj.material.SetVector("_Light", new Vector4(5, 0, 0, 0));
    }

    void OnFlashlightEndDrag()
    {
        isLight = false;
        shaderObj.material.SetVector("_Light", new Vector4(5, 0, 0, 0));
        flashlightSprite.DOFade(1, 0.2f);
        for (int i = 0; i < numbers.Length; i++)
        {
            numbers[i].enabled = false;
        }
    }

    void OnFlashlightDrag()
    {
        if(isBatterysOn)
        {
            flashlightSprite.DOFade(0, 0.2f);
            isLight = true;
            for (int i = 0; i < numbers.Length; i++)
            {
                numbers[i].enabled = true;
            }
        }
    }

    void Update()
    {
        if (isLight)
        {
            // Each frame converts the pointer from screen to world space and passes its x and y to
            // the shader.
            Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            shaderObj.material.SetVector("_Light", new Vector4(mousePos.x, mousePos.y, 0, 0));
        }

    }
}
