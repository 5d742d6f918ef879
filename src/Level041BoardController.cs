/*
 * Keeps a 6 by 6 grid for a sliding-block puzzle. Start stamps each block into every cell it
 * covers, from its x,y origin along its orientation. IsCanMove tests the cells swept between a
 * block's previous and target positions, and Move rewrites that block's row or column. Complete
 * disables the blocks and slides the key block out. A second later the chalk is shown, the jar may
 * enable the brush, and the board is hidden.
 */
using UnityEngine;
using DG.Tweening;

public class Level041BoardController : MonoBehaviour
{
    public Level041Block keyBlock;
    public Level041Block[] blocks;
    public Level041Jar jar;
    public GameObject chalk;

    /// <summary>
    /// Indexed as [x, y]. A horizontal block fills cells x to x+size-1 in row y, and a vertical
    /// block fills y to y+size-1 in column x.
    /// </summary>
    Level041Block[,] field = new Level041Block[6, 6];

    void Start()
    {
        // Each block's origin and size must keep every covered cell within 0 to 5 on both axes, or
        // the array index throws.
        for (int i = 0; i < blocks.Length; i++) {
            if (blocks[i].type == Level041Block.Type.Horizontal) {
                for (int j = 0; j < blocks[i].size; j++) {
                    field[blocks[i].x + j, blocks[i].y] = blocks[i];
                }
            } else {
                for (int j = 0; j < blocks[i].size; j++) {
                    field[blocks[i].x, blocks[i].y + j] = blocks[i];
                }
            }
        }

    }

    public void Move(Level041Block block, int x, int y)
    {
        if (block.type == Level041Block.Type.Horizontal) {
            // Example: a horizontal block of size 2 moved to x = 3 fills cells 3 and 4 in row y
            // and clears any other cell in that row that still holds the block.
            for (int i = 0; i < 6; i++) {
                if (i >= x && i < x + block.size) {
                    field[i, y] = block;
                }  else if (field[i, y] == block) {
                    field[i, y] = null;
                }
            }
        } else {
            for (int i = 0; i < 6; i++) {
                if (i >= y && i < y + block.size) {
                    field[x, i] = block;
                } else if (field[x, i] == block) {
                    field[x, i] = null;
                }
            }
        }
    }

    public bool IsCanMove(int x, int y, Level041Block block)
    {
        if (block.type == Level041Block.Type.Horizontal) {
            // Moving right, the scan runs from prevX to x+size-1; for prevX 1, x 3 and size 2 that
            // is cells 1 to 4. Moving left, it checks x to prevX-1, the cells the leading edge
            // passes. Cells holding this same block never block it.
            if (x > block.prevX) {
                for (int i = block.prevX; i < x + block.size; i++) {
                    if (field[i, y] != null && field[i, y] != block) {
                        return false;
                    }
                }
            } else {
                for (int i = x; i < block.prevX; i++) {
                    if (field[i, y] != null && field[i, y] != block) {
                        return false;
                    }
                }
            }
        } else {
            if (y > block.prevY) {
                for (int i = block.prevY; i < y + block.size; i++) {
                    if (field[x, i] != null && field[x, i] != block) {
                        return false;
                    }
                }
            } else {
                for (int i = y; i < block.prevY; i++) {
                    if (field[x, i] != null && field[x, i] != block) {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    public void Complete()
    {
        for (int i = 0; i < blocks.Length; i++) {
            blocks[i].Deactivate();
        }

        AudioManager.Instance.PlaySound("Combine");

        keyBlock.transform.DOLocalMoveX(4f, 0.5f);
        // Deactivate is invoked by name, so renaming the method breaks this call.
        Invoke("Deactivate", 1f);
    }

    void Deactivate()
    {
        chalk.SetActive(true);
        jar.ActivateBrush();
        gameObject.SetActive(false);
        enabled = false;
    }
}
