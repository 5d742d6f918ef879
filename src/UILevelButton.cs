using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// One button of the level select (the "LevelButton" prefab): its number, a lock while the level is
/// closed and a dot lit once it is completed. Tapping an open level opens it.
/// </summary>
public class UILevelButton : MonoBehaviour
{
	public enum State { Locked, Open, Completed }

	public Text number;
	public GameObject lockIcon;
	public UIStageDot completedDot;
	public Button button;
	public int levelID;

	public State state { get; private set; }

	void Awake()
	{
		button.onClick.AddListener(OnClick);
	}

	public void SetLevelID(int id)
	{
		levelID = id;
		gameObject.name = "Level" + id;
		number.text = id.ToString();
		UpdateButtonState();
	}

	public void UpdateButtonState()
	{
		if (GameManager.IsLevelCompleted(levelID)) state = State.Completed;
		else if (GameManager.IsLevelOpen(levelID)) state = State.Open;
		else state = State.Locked;

		number.gameObject.SetActive(state != State.Locked);
		lockIcon.SetActive(state == State.Locked);
		completedDot.ChangeState(state == State.Completed);
	}

	void OnClick()
	{
		if (!GameManager.IsLevelOpen(levelID))
		{
			AudioManager.Instance.PlaySound("Error");
			transform.DOKill(true);
			transform.DOShakePosition(0.3f, new Vector3(10f, 0f, 0f));
			return;
		}
		AudioManager.Instance.PlaySound("MenuClick");
		GameManager.Instance.OpenLevel(levelID);
	}
}
