/*
 * Scatters a random number of bunny characters over free path slots, once per instance, and scales
 * the city view from a zoom slider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class CityManager : MonoBehaviour {

	private float minScale = 1.2f;
	private float maxScale= 2.8f;
	public Transform scale;

	public UIProgressBar zoom;
	private float scaleFactor;
	private Vector3 newTransform;

	private int randomCharacterCount;
	private int randomPath;
	public GameObject[] path;

	private bool isInit;

	public void Init () {
		if (!isInit) {
			isInit = true;
			// Integer Random.Range excludes the upper bound, giving 2 to 9 tries and prefab
			// folders 1 to 8. A try whose slot already has a child adds nothing.
			randomCharacterCount = Random.Range(2,10);
			for (int i=0; i<randomCharacterCount ; i++) {
				randomPath = Random.Range(0,path.Length);
				if (path[randomPath].transform.childCount == 0) {
					NGUITools.AddChild(path[randomPath],Resources.Load("City/"+ Random.Range(1,9) +"/Bunny") as GameObject);
				}
			}
		}
	}

	public void OnSliderChange () {
		// Maps slider values 0..1 linearly onto 1.2..2.8. For example, 0.5 gives 1.2 + 0.5*1.6 =
		// 2.0 on all three axes, and a lerp factor of 1 lands exactly on that target.
		scaleFactor = minScale + zoom.value*(maxScale-minScale)/1;

		newTransform.x = scaleFactor;
		newTransform.y = scaleFactor;
		newTransform.z = scaleFactor;

		scale.localScale = Vector3.Lerp(scale.localScale, newTransform	, 1);
	}
}
