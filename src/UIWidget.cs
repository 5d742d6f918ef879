/*
 * Base for widgets: each enable calls OnWidgetEnable; subclasses supply show, hide and
 * initialization.
 */
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	void OnEnable()
	{
		OnWidgetEnable();
	}

	public abstract void Show(EngineEvent onShow);
	public abstract void Hide(EngineEvent onHide);
	public abstract void Initialize();
	public abstract void OnWidgetEnable();
}
