/*
 * Dresses the character in the costume numbered by randomCharacter: the outfit texture and an
 * optional dress, then shoes, collar, glasses, hair, hat and an extra piece. Flag arrays indexed
 * by that number gate each piece, and every slot except the extra also needs the matching dressing
 * class's isCostumes flag. Those classes read the same flag to skip their own item, so such a slot
 * shows either the costume piece or the ordinary one. Hair is created before the hat so the hat
 * step can bend it.
 */
using UnityEngine;

public class VisitorDressingCostumes : MonoBehaviour
{
    public int[] levelRequired;
    public int[] dress;
    public bool[] hats;
    public bool[] glasses;
    public bool[] shoes;
    public bool[] extra;
    public bool[] collars;
    public bool[] hairs;

    GameObject prefabExtra;
    public GameObject parentExtra;

    /// <summary>
    /// Indexes every flag array below, so each array must be longer than the largest value this is
    /// set to.
    /// </summary>
    public static int randomCharacter = 0;

    public void Create()
    {
        if (randomCharacter != 0 && VisitorDressingOutfits.isCostumes)
        {
            VisitorCharacterManager.characterManager.skin.SetTexture("_Outfit", Resources.Load("Character/Costumes/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);

            // A dress value of 0 means no dress; any other value is the blend-shape index raised
            // to full weight, e.g. dress[3] = 2 sets shape 2 to 100.
            if (dress[randomCharacter] != 0)
            {
                NGUITools.SetActive(VisitorCustom.custom.dressingOutfits.itemGO, true);
                VisitorCharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Costumes/Dress/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
                VisitorCustom.custom.dressingOutfits.dressTypeGO.SetBlendShapeWeight(dress[randomCharacter], 100);

                // Sets blend shape 1 of the animation manager's fat renderer to 100 alongside the
                // dress, as the plain outfit path does.
                VisitorAnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);
            }
        }

        // Unlike the outfit step, this slot and the later ones do not test randomCharacter for
        // zero; they depend only on the array entry and the flag.
        if (shoes[randomCharacter] && VisitorDressingShoes.isCostumes)
        {
            NGUITools.SetActive(VisitorCustom.custom.dressingShoes.itemGO, true);
            VisitorCharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Costumes/Shoes/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }

        if (collars[randomCharacter] && VisitorDressingCollars.isCostumes)
        {
            NGUITools.SetActive(VisitorCustom.custom.dressingCollars.itemGO, true);
            VisitorCharacterManager.characterManager.collar.SetTexture("_MainTex", Resources.Load("Character/Costumes/Collars/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }

        if (glasses[randomCharacter] && VisitorDressingGlasses.isCostumes)
        {
            NGUITools.AddChild(VisitorCustom.custom.dressingGlasses.parent, Resources.Load("Character/Costumes/Glasses/Costumes" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Costumes/Glasses/Textures/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }

        if (hairs[randomCharacter] && VisitorDressingHairs.isCostumes)
        {
            // Stores the spawned hair and its skinned mesh in VisitorDressingHairs' statics so the
            // hat step below and VisitorDressingHairs.BlendShapes can reach it.
            VisitorDressingHairs.prefab = NGUITools.AddChild(VisitorCustom.custom.dressingHairs.parent, Resources.Load("Character/Costumes/Hairs/Costumes" + randomCharacter) as GameObject);
            VisitorDressingHairs.prefabBS = VisitorDressingHairs.prefab.GetComponentInChildren<SkinnedMeshRenderer>();
            VisitorCharacterManager.characterManager.hairs.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hairs/Textures/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }

        if (hats[randomCharacter] && VisitorDressingHats.isCostumes)
        {
            NGUITools.AddChild(VisitorCustom.custom.dressingHats.parent, Resources.Load("Character/Costumes/Hats/Costumes" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.hats.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hats/Textures/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
            // Bends the hair (prefabBS) under the hat.
            if (VisitorDressingHairs.prefab != null || (hairs[randomCharacter] && VisitorDressingHairs.isCostumes))
            {
                VisitorDressingHairs.prefabBS.SetBlendShapeWeight(0, 100);
            }
        }

        // The null check keeps the extra piece to one instance per component even if Create runs
        // again; this step checks no isCostumes flag.
        if (prefabExtra == null && extra[randomCharacter])
        {
            prefabExtra = NGUITools.AddChild(parentExtra, Resources.Load("Character/Costumes/Extra/Costumes" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.extra.SetTexture("_MainTex", Resources.Load("Character/Costumes/Extra/Textures/Costumes" + randomCharacter, typeof(Texture2D)) as Texture2D);
        }
    }
}
