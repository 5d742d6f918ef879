/*
 * Holds the 2-column by 10-row grid that the sliding blocks move on. GetCell returns null outside
 * the grid, which the blocks treat as a wall. Complete runs once the key block moves past row 8.
 * It freezes every block, reveals the key, slides the window away and then hides it. Using the key
 * shakes the locker, drops and fades it, and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level068CellsController : MonoBehaviour
{
    public GameObject key;
    public Transform windowBack;
    public SpriteRenderer shadow, locker;
    public LocationController controller;
    [SerializeField] private Level068Cell[] cells;
    public Level068Block[] blocks;
    private const int sizeFieldX = 2, sizeFieldY = 10;
    /// <summary>
    /// Indexed [y, x], and rows count downward.
    /// </summary>
    public Level068Cell[,] cellsSquare = new Level068Cell[sizeFieldY, sizeFieldX];

    private void Start()
    {
        for (int y = 0; y < sizeFieldY; y++)
            for (int x = 0; x < sizeFieldX; x++)
                cellsSquare[y, x] = cells[y * sizeFieldX + x];
        key.GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            locker.transform.DOShakeScale(0.1f, 0.1f, 10).OnComplete(() =>
            {
                locker.transform.DOLocalMoveY(locker.transform.localPosition.y - 1, 0.5f);
                locker.DOFade(0, 0.3f).SetDelay(0.1f);
                controller.CompleteLevel(true);
            });
        });
    }

    /// <summary>
    /// Returns null for any x outside 0..1 or y outside 0..9, including the row just past either
    /// end.
    /// </summary>
    public Level068Cell GetCell(int x, int y)
    {
        if (y >= 0 && y < sizeFieldY && x >= 0 && x < sizeFieldX) return cellsSquare[y, x];
        return null;
    }

    public void Complete()
    {
        // Freezes every block so nothing moves after the win.
        for (int i = 0; i < blocks.Length; ++i) blocks[i].Deactivate();
        AudioManager.Instance.PlaySound("Magic");
        key.SetActive(true);
        windowBack.DOLocalMoveY(8, 1f);
        // The window's parent is deactivated only after the shadow has finished fading.
        shadow.DOFade(0, 1f).OnComplete(() => windowBack.parent.gameObject.SetActive(false));
    }
}
