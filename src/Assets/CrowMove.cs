using UnityEngine;

public class CrowMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 2.25 units per second along its own forward axis, independent of frame rate.
		transform.Translate(Vector3.forward * 2.25f * Time.deltaTime);
	}}
