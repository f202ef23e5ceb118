/*
 * Adds the Cooker_ prefab chosen by static random under Parent. Create skips while one exists;
 * Destroy removes it.
 */
using UnityEngine;

public class VisitorKitchenCooker : MonoBehaviour {

public static int random = 1;
public GameObject Parent;
private GameObject Prefab;
public int[] levelRequired;

public void Create()
{
	if (Prefab == null) 
	{
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Cooker/" + "Cooker_" + random) as GameObject);
	}
}

public void Destroy()
{
		NGUITools.Destroy(Prefab);
}
}
