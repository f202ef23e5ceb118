/*
 * Shows the shoes object and textures it with the shoe number randomCharacter, unless that number
 * is zero or isCostumes hands the slot to costume shoes.
 */
using UnityEngine;

public class VisitorDressingShoes : MonoBehaviour
{
    public int[] levelRequired;
    public GameObject itemGO;
    public static bool isCostumes = false;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0 && !isCostumes)
        {
            NGUITools.SetActive(itemGO, true);
            VisitorCharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Shoes/Shoes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
