/*
 * Sets the skin material's _Painting texture to the painting numbered by randomCharacter, leaving
 * it untouched when the number is zero.
 */
using UnityEngine;

public class VisitorDressingPaintings : MonoBehaviour
{
    public int[] levelRequired;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0)
        {
            VisitorCharacterManager.characterManager.skin.SetTexture("_Painting", Resources.Load("Character/Paintings/Paintings" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
