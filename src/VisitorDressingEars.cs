/*
 * Spawns the ear model numbered by randomCharacter under parent and applies its matching texture;
 * zero spawns nothing, and no costume flag is checked.
 */
using UnityEngine;

public class VisitorDressingEars : MonoBehaviour
{
    public int[] levelRequired;
    public GameObject parent;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0)
        {
            NGUITools.AddChild(parent, Resources.Load("Character/Ears/Ears" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.ears.SetTexture("_MainTex", Resources.Load("Character/Ears/Textures/Ears" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
