/*
 * Create adds the ground prefab chosen by the shared static random under Parent, and skips while
 * Prefab still exists.
 */
using UnityEngine;

public class VisitorBathroomGround : MonoBehaviour {

public static int random = 1;
public GameObject Parent;
private GameObject Prefab;
public int[] levelRequired;

public void Create()
{
	if (Prefab == null) 
	{
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Ground/" + "Ground_" + random) as GameObject);
	}
}

public void Destroy()
{
		NGUITools.Destroy(Prefab);
}
}
