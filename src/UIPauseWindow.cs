/*
 * Pause window handlers: menu and restart close the window before calling GameManager, and restart
 * also hides the keyboard. The mute toggle slides the icon to match the sound state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIPauseWindow : UIWindow
{
    public Image muteIcon;

    public void OnMenuClick()
    {
        AudioManager.Instance.PlaySound("MenuClick");
        UIManager.Instance.CloseWindow();
        GameManager.Instance.BackToMenu();
    }

    public void OnRestartClick()
    {
        AudioManager.Instance.PlaySound("MenuClick");
        UIManager.Instance.CloseWindow();
        GameManager.Instance.RestartLevel();
        UIKeyboardController.Instance.HideKeyboard();
    }

    public void UpdateMuteIconState()
    {
        // The icon sits at x -20 when sounds are enabled and at x 23 when muted, tweened over 0.3
        // s.
        if (AudioManager.Instance.SoundsEnabled()) muteIcon.transform.DOLocalMoveX(-20f, 0.3f);
        else muteIcon.transform.DOLocalMoveX(23f, 0.3f);
    }

    public void OnMuteClick()
    {
        AudioManager.Instance.ToggleMute();
        AudioManager.Instance.PlaySound("MenuClick");
        UpdateMuteIconState();
    }

    public void OpenMoreGamesWindow()
    {
        UIManager.Instance.OpenMoreGamesPage();
    }

    public override void OnWidgetEnable()
    {
        base.OnWidgetEnable();
        // Syncing on enable keeps the icon correct if the mute state changed while the window was
        // hidden.
        UpdateMuteIconState();
    }
}
