/*
 * Links a page to its page type and the page before it.
 */
using UnityEngine;

public class UIPage : MonoBehaviour {

	public UIPage previousPage;
	public UIManager.Page page;
}
