using UnityEngine;
using System.Collections;

public class bowscript : MonoBehaviour {
	public static bool down;//bow drawn
	public static bool hit;//arrow landed: none on the bow till the next one
	public GameObject arrow;//arrow prefab
	
	// Update is called once per frame
	void Update () {
		// input only while no panel holds the game and the arrow is on the bow
		if (homescript.pauseb==false&&hit==false&&arrowscript.shooting==false) {
			if (Input.GetMouseButtonDown(0)) {
				down=true;
			}
			// Release fires only after a press here set down.
			if (Input.GetMouseButtonUp(0)&&down) {
				scoringscript.isscore=true;
				arrowscript.shooting=true;
				arrowscript.rotate=true;
			}
		}
		// Checked even while paused, so a landed arrow is always handled.
		if (arrowscript.stopper) {
			// the arrow struck the target
			arrowscript.stopper=false;
			down=false;
			hit=true;
			targ.tarcam=true;
			StartCoroutine (next());
		}
	}
	IEnumerator next()
	{
		// The target view stays up for these 1.5 s.
		yield return new WaitForSeconds(1.5f);
		Instantiate(arrow,transform.position,Quaternion.identity);
		targ.nextarrow=true;
		targ.tarcam=false;
	}
}
