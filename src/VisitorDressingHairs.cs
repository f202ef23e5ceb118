/*
 * Spawns a hair model for randomCharacter, textures it, and tints it with one of nine fixed colors
 * chosen at random. The spawned object and its skinned mesh are kept in statics.
 * VisitorDressingCostumes fills the same statics with costume hair. Both that class and
 * BlendShapes use them to push the hair under a hat.
 */
using UnityEngine;

public class VisitorDressingHairs : MonoBehaviour
{
    public int[] levelRequired;
    public GameObject parent;
    public static int randomCharacter = 0;
    public static GameObject prefab;
    public static SkinnedMeshRenderer prefabBS;
    public static bool isCostumes = false;

    public void Create()
    {
        if (randomCharacter != 0 && !isCostumes)
        {
            prefab = NGUITools.AddChild(parent, Resources.Load("Character/Hairs/Hairs" + randomCharacter) as GameObject);
            VisitorCharacterManager.characterManager.hairs.SetTexture("_MainTex", Resources.Load("Character/Hairs/Textures/Hairs" + randomCharacter, typeof(Texture2D)) as Texture2D);
            // The int overload of Random.Range excludes its upper bound, so this yields 1 to 9 and
            // always names one of Color1 to Color9.
            Invoke("Color" + Random.Range(1, 10), 0);
            prefabBS = prefab.GetComponentInChildren<SkinnedMeshRenderer>();
        }
    }

    /// <summary>
    /// Flattens the hair with blend shape 0 only when hair exists and a hat number is set, so it
    /// has an effect only after Create has spawned hair.
    /// </summary>
    public void BlendShapes()
    {
        if (prefab != null && VisitorDressingHats.randomCharacter != 0)
        {
            prefabBS.SetBlendShapeWeight(0, 100);
        }
    }

    void Color1()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(255, 207, 0, 255);
    }

    void Color2()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(255, 172, 66, 255);

    }

    void Color3()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(255, 170, 235, 255);

    }

    void Color4()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(0, 232, 255, 255);

    }

    void Color5()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(0, 255, 200, 255);

    }

    void Color6()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(146, 151, 255, 255);

    }

    void Color7()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(255, 66, 101, 255);

    }

    void Color8()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(255, 255, 255, 255);

    }

    void Color9()
    {
        VisitorCharacterManager.characterManager.hairs.color = new Color32(0, 30, 70, 255);
    }
}
