/*
 * Treats an arrow entering this trigger as a miss. It spends one arrow, plays both sounds, freezes
 * the arrow and resets the shared flags in bowscript, arrowscript and targ, then spawns a new
 * arrow at the bow after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class castlescript : MonoBehaviour {
	public GameObject arrow;
	public GameObject bow;
	public AudioSource laugh;
	public AudioSource hitt;
	public GameObject miss;
	public GameObject partics; 
	public Text misstext;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag=="arrow") {
			
			// The arrow object is removed one second later rather than at once.
			Destroy(other.gameObject,1);
			miss.GetComponent<Animator>().SetTrigger("miss");
			scoringscript.arrows--;
			bowscript.down=false;
			hitt.Play();
			laugh.Play();
			partics.SetActive(false);
			arrowscript.shooting=false;
			other.gameObject.rigidbody.isKinematic=true;
			other.gameObject.GetComponent<arrowscript>().enabled=false;
			arrowscript.rotate=false;
			arrowscript.shooting=false;
			
			bowscript.hit=true;
			
			targ.tarcam=true;

			StartCoroutine (next());
		}
	}
	IEnumerator next()
	{
		
		// The 1.5 second wait means the new arrow appears after the old one, which is destroyed at
		// 1 second, is already gone.
		yield return new WaitForSeconds(1.5f);
		
		Instantiate(arrow,bow.transform.position,Quaternion.identity);
		
		targ.nextarrow=true;
		targ.tarcam=false;
	}
}
