/*
 * Applies the collar texture numbered by randomCharacter and shows the collar object. It skips
 * this when the number is zero or when isCostumes leaves the collar slot to a costume.
 */
using UnityEngine;

public class VisitorDressingCollars : MonoBehaviour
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
            VisitorCharacterManager.characterManager.collar.SetTexture("_MainTex", Resources.Load("Character/Collars/Collars" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
