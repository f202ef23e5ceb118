/*
 * Sets the eye texture from randomCharacter; there is no zero check, so 0 loads Eyes0 like any
 * other number.
 */
using UnityEngine;

public class VisitorDressingEyes : MonoBehaviour
{
    public int[] levelRequired;
    public static int randomCharacter = 0;

    public void Create()
    {
        VisitorCharacterManager.characterManager.eyes.SetTexture("_MainTex", Resources.Load("Character/Eyes/Eyes" + randomCharacter, typeof(Texture2D)) as Texture2D);
    }
}
