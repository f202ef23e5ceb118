/*
 * Builds the square memory board. GenerateBlock destroys the previous tiles, places boardSize ×
 * boardSize clones of the block prefab centred on this object, marks level + 2 random tiles white
 * and starts their reveal. MemoryGameManager sets boardSize between levels and triggers builds
 * through the static blockGenerator. Tiles are scaled by 3 / boardSize, so their widths always sum
 * to three original tiles, while the 0.4 gap stays fixed.
 */
using System.Collections.Generic;
using UnityEngine;

public class MemoryBlockGenerator : MonoBehaviour
{
    public const int BOARD_INIT_SIZE = 3;
    public const float SPACE = 0.4f;

    public int boardSize;

    public GameObject block;

    List<GameObject> blocks;

    public MemoryBlockGenerator blockGeneratorGO;
    public static MemoryBlockGenerator blockGenerator;

    float blockInitSize;
    float blockSize;
    float scaleFactor;

    private void Awake()
    {
        blockGenerator = blockGeneratorGO;
        blocks = new List<GameObject>();
        boardSize = BOARD_INIT_SIZE;
        // The collider's local size, which later changes to localScale do not alter.
        blockInitSize = block.GetComponent<BoxCollider>().size.x;
    }

    /// <summary>
    /// Unity calls Reset only in the editor; at runtime Awake sets boardSize to 3 in any case.
    /// </summary>
    void Reset()
    {
        boardSize = BOARD_INIT_SIZE + 1;
    }

    public void GenerateBlock()
    {
        RemoveBlocks();

        // For a board of 4 the factor is 0.75. The scale is set on the template before cloning, so
        // every clone inherits it.
        scaleFactor = BOARD_INIT_SIZE / (float)boardSize;
        block.transform.localScale = Vector3.one * scaleFactor;

        blockSize = blockInitSize * scaleFactor;

        for (int i = 0; i < boardSize; i++)
        {
            // Centres the grid: on a board of 4 the offsets are −1.5, −0.5, 0.5 and 1.5 steps of
            // blockSize + SPACE.
            float blockX = (i - (boardSize - 1) / 2f) * (blockSize + SPACE);

            for (int j = 0; j < boardSize; j++)
            {
                float blockY = (j - (boardSize - 1) / 2f) * (blockSize + SPACE);
                GameObject newBlock = Instantiate(block, new Vector3(blockX, blockY, 0), block.transform.rotation);
                newBlock.transform.parent = transform;
                blocks.Add(newBlock);
            }
        }
        AssignColor(blocks);
        Prepare();
    }

    void AssignColor(List<GameObject> blocks)
    {
        // After the shuffle, the first level + 2 entries are distinct random tiles. This requires
        // level + 2 to be at most the tile count.
        int[] location = new int[blocks.Count];
        for (int i = 0; i < location.Length; i++) 
            location[i] = i;

        Shuffle(location);

        for (int i = 0; i < MemoryGameManager.gameManager.level + 2; i++)
        {
            blocks[location[i]].GetComponent<MemoryBlock>().isWhite = true;
        }
    }
    public void Prepare()
    {
        // Blocks clicks until a tile's reveal calls MemoryGameManager.GameStart.
        MemoryGameManager.gameManager.isPreparing = true;
        foreach (var block in blocks)
        {
            block.GetComponent<MemoryBlock>().Prepare();
        }
    }
    void RemoveBlocks()
    {
        // Destroy takes effect at the end of the frame, while the list is emptied at once.
        if (blocks.Count > 0)
        {
            for (int i = 0; i < blocks.Count; i++)
                Destroy(blocks[i]);
            blocks.Clear();
        }
    }
    public void BlocksReset()
    {
        foreach(var block in blocks)
        {
            block.GetComponent<MemoryBlock>().ToOriginal();
        }
    }
    void Shuffle(int[] array)
    {
        // Fisher–Yates shuffle: each position swaps with a random position at or below it.
        for (int i = array.Length - 1; i > 0; i--)
        {
            // The upper bound is exclusive, so i + 1 lets a slot keep its own value.
            int rnd = Random.Range(0, i + 1);
            var temp = array[i];
            array[i] = array[rnd];
            array[rnd] = temp;
        }
    }
}
