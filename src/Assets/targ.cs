using UnityEngine;

public class targ : MonoBehaviour {
	public static bool tarcam;//show the target view
	public static bool hitt;//next arrow on the bow
	public GameObject targetview;
	
	// Update is called once per frame
	void Update () {
		if (hitt) {
			// back to the bow's view
			tarcam=false;
			hitt=false;
		}
		targetview.SetActive(tarcam);
	}
}
