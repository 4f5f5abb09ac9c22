/*
 * Scores arrow hits on a target ring, where the object's tag picks the points: thirty 6, fourty 8,
 * fifty 10, twenty 4, ten 2, five 1. The static score, arrows and targets are shared with
 * homescript, which compares score against targets, and with castlescript, which lowers arrows on
 * a miss. Each hit clears isscore, shows the points text, sets arrowscript.stopper and parents the
 * arrow to the ring's parent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class scoringscript : MonoBehaviour {
	/// <summary>
	/// Must be true for a hit to count. The first scoring ring clears it, so one shot scores once
	/// until something sets it true again.
	/// </summary>
	public static bool isscore; 
	public GameObject explosion;
	public AudioSource fanfare;
	public Text shot;
	public static int score;
	public static int arrows;
	public static int targets;
	// Use this for initialization
	void Start () {
		PlayerPrefs.GetInt("level");
		// Every scene load gives five arrows and zero score; targets is left as functionscript set
		// it.
		arrows = 5;
		score = 0;
		explosion.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag=="arrow"&&gameObject.tag=="thirty"&&isscore==true) {
			isscore=false;
			Time.timeScale=1;
			Destroy(other.gameObject,2);
			print("SIX");
			shot.text=" +6";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=6;
			// The arrow takes the ring's parent as its own, so it moves with the target for the
			// two seconds before it is destroyed.
			other.gameObject.transform.parent=gameObject.transform.parent;
			print(arrowscript.wind+"wind");
			arrowscript.stopper=true;
				}
		else if (other.gameObject.tag=="arrow"&&gameObject.tag=="fourty"&&isscore==true) {

			Time.timeScale=1;
			Destroy(other.gameObject,2);
			print("EIGHT");
			isscore=false;
			shot.text="+8";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=8;
			arrowscript.stopper=true;
			print(arrowscript.wind+"wind");
			other.gameObject.transform.parent=gameObject.transform.parent;
		}
		else if (other.gameObject.tag=="arrow"&&gameObject.tag=="fifty"&&isscore==true) {

			Time.timeScale=1;
			fanfare.Play();
			isscore=false;
			Destroy(other.gameObject,2);
			print("TEN");
			shot.text="+10";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=10;
				// Only the 10-point ring plays the fanfare and vibrates the device.
				Handheld.Vibrate ();
			arrowscript.stopper=true;
			print(arrowscript.wind+"wind");
			other.gameObject.transform.parent=gameObject.transform.parent;
		}
		else if (other.gameObject.tag=="arrow"&&gameObject.tag=="twenty"&&isscore==true) {
			Time.timeScale=1;
			Destroy(other.gameObject,2);
			isscore=false;
			print(arrowscript.wind+"wind");
			print("FOUR");
			shot.text="+4";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=4;
			arrowscript.stopper=true;
			other.gameObject.transform.parent=gameObject.transform.parent;
		}
		else if (other.gameObject.tag=="arrow"&&gameObject.tag=="ten"&&isscore==true) {
			isscore=false;
			Destroy(other.gameObject,2);
			Time.timeScale=1;
			print(arrowscript.wind+"wind");
			print("TWO");
			shot.text="+2";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=2;
			arrowscript.stopper=true;
			other.gameObject.transform.parent=gameObject.transform.parent;
		}
		else if (other.gameObject.tag=="arrow"&&gameObject.tag=="five"&&isscore==true) {

			isscore=false;
			Time.timeScale=1;
			Destroy(other.gameObject,2);
			print(arrowscript.wind+"wind");
			print("ONE");
			shot.text="+1";
			shot.GetComponent<Animator>().SetTrigger("thit");
			score+=1;
			Destroy(other.gameObject,2);
			arrowscript.stopper=true;
			other.gameObject.transform.parent=gameObject.transform.parent;
		}
		// Runs on every collision, scored or not, and the coroutine hides the effect again after
		// two seconds.
		explosion.SetActive(true);
		StartCoroutine (expl());
		
	}
	IEnumerator expl()
	{
		yield return new WaitForSeconds(2f);
		explosion.SetActive(false);
	}

	
}
