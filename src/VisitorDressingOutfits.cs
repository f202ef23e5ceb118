/*
 * Applies the outfit numbered by randomCharacter to the skin's _Outfit slot. When dress lists a
 * nonzero blend-shape index for that number, it also shows and textures the dress and sets that
 * shape. VisitorDressingCostumes reuses itemGO and dressTypeGO, and it reads this class's
 * isCostumes to decide whether a costume owns the outfit.
 */
using UnityEngine;

public class VisitorDressingOutfits : MonoBehaviour
{
    public int[] levelRequired;
    public int[] dress;
    public GameObject itemGO;
    public SkinnedMeshRenderer dressTypeGO;
    public static bool isCostumes = false;
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0 && !isCostumes)
        {
            VisitorCharacterManager.characterManager.skin.SetTexture("_Outfit", Resources.Load("Character/Outfits/Outfits" + randomCharacter, typeof(Texture2D)) as Texture2D);

            if (dress[randomCharacter] != 0)
            {
                NGUITools.SetActive(itemGO, true);
                VisitorCharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Outfits/Dress/Outfits" + randomCharacter, typeof(Texture2D)) as Texture2D);
                dressTypeGO.SetBlendShapeWeight(dress[randomCharacter], 100);
                VisitorAnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);
            }
        }
    }
}
