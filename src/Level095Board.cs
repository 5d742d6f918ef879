/*
 * Runs a plate puzzle in which each plate cycles its value and calls Check when it lands on its
 * correct index. Check returns unless every plate is correct. It then locks the plates and the
 * board, and after 1.5 s it hides the board and has the button reveal the key. values holds the
 * text shown for each index.
 */
using UnityEngine;

public class Level095Board : TapBehaviour
{
    public Level095Button button;
    public Level095Plate[] plates;

    public string[] values = new string[6];

    private Collider2D boardCollider;


    private void Start()
    {
        boardCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void Check()
    {
        for (int i = 0; i < plates.Length; i++)
        {
            if (!plates[i].isCorrect)
                return;
        }
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].Deactivate();
        }
        AudioManager.Instance.PlaySound("Magic");
        boardCollider.enabled = false;
        // Complete is invoked by name, so renaming it breaks this step without a compile error.
        Invoke("Complete", 1.5f);
    }

    private void Complete()
    {
        gameObject.SetActive(false);
        button.Deactivate();
        enabled = false;
    }

}
