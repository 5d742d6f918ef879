/*
 * OpenMarket opens the more-games page, then reuses BackToMenu, which closes this window and
 * returns the game to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIMoreGamesWindow : UIWindow
{
    public void OpenMarket()
    {
        AudioManager.Instance.PlaySound("MenuClick");
        UIManager.Instance.OpenMoreGamesPage();
        BackToMenu();
    }

    public void BackToMenu()
    {
        UIManager.Instance.CloseWindow();
        GameManager.Instance.BackToMenu();
    }
}
