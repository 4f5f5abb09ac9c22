using UnityEngine;

public class targ : MonoBehaviour {
	public static bool tarcam;//show the target view
	public static bool nextarrow;//next arrow on the bow
	public GameObject targetview;
	
	// Update is called once per frame
	void Update () {
		// A one-shot signal, cleared here once the view is back.
		if (nextarrow) {
			// back to the bow's view
			tarcam=false;
			nextarrow=false;
		}
		targetview.SetActive(tarcam);
	}
}
