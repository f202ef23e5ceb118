/*
 * Spawns the glasses model numbered by randomCharacter under parent and textures it, skipping when
 * the number is zero or isCostumes is set, in which case VisitorDressingCostumes adds costume
 * glasses instead.
 */
using UnityEngine;

public class VisitorDressingGlasses : MonoBehaviour
{
    public int[] levelRequired;
    public GameObject parent;
    public static bool isCostumes = false;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0 && !isCostumes)
        {
            NGUITools.AddChild(parent, Resources.Load("Character/Glasses/Glasses" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Glasses/Textures/Glasses" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
