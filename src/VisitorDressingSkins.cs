/*
 * Sets the skin material's _Skin texture from randomCharacter, with no zero check, so 0 loads
 * Skins0.
 */
using UnityEngine;

public class VisitorDressingSkins : MonoBehaviour
{
    public int[] levelRequired;
    public static int randomCharacter = 0;

    public void Create()
    {
        VisitorCharacterManager.characterManager.skin.SetTexture("_Skin", Resources.Load("Character/Skins/Skins" + randomCharacter, typeof(Texture2D)) as Texture2D);
    }
}
