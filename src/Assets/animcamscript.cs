/*
 * Bounces the object along z between 939 and 940 at 0.01 units per frame, and inc holds the
 * current direction.
 */
using UnityEngine;

public class animcamscript : MonoBehaviour {
	float inc;
	void Start()
	{
		
	}
	void Update()
	{
		//MOVE CAM LEFT
		if (transform.position.z <= 939) {
			inc=1;
		}
		if (inc==1) {
			transform.position+=new Vector3(0,0,0.01f) ;
		}
		
		if (transform.position.z >= 940) {
			inc=2;
		}
		if (inc==2) {
			transform.position-=new Vector3(0,0,0.01f) ;
		}
	}
}
