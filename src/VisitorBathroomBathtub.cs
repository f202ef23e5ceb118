/*
 * Adds the Bathtub_ prefab numbered by the shared static random under Parent. Create does nothing
 * while one exists; Destroy removes it.
 */
using UnityEngine;

public class VisitorBathroomBathtub : MonoBehaviour {

public static int random = 1;
public GameObject Parent;
private GameObject Prefab;
public int[] levelRequired;

public void Create()
{
	if (Prefab == null) 
	{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Bathtub/" + "Bathtub_" + random) as GameObject);
	}
}

public void Destroy()
{
		NGUITools.Destroy(Prefab);
}
}
