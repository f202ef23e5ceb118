/*
 * Spawns the hat model numbered by randomCharacter under parent and textures it; zero or an active
 * costume hat skips it. Bending the hair under the hat is left to VisitorDressingHairs and
 * VisitorDressingCostumes.
 */
using UnityEngine;

public class VisitorDressingHats : MonoBehaviour
{
    public int[] levelRequired;
    public GameObject parent;
    public static bool isCostumes = false;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0 && !isCostumes)
        {
            NGUITools.AddChild(parent, Resources.Load("Character/Hats/Hats" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.hats.SetTexture("_MainTex", Resources.Load("Character/Hats/Textures/Hats" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
