using UnityEngine;

public class arrowscript : MonoBehaviour {
	public static bool shooting;//in flight
	public static bool rotate;//spins while flying
	public static bool stopper;//struck the target
	public static float wind;//this shot's wind
	Vector3 press;//where the press began
	Vector3 aim=Vector3.forward;
	// Use this for initialization
	void Start () {
		// a new arrow on the bow
		bowscript.hit=false;
		shooting=false;
		rotate=false;
		// wind: none on easy, up to twice as strong on hard as on medium
		int hard=PlayerPrefs.GetInt("hard");
		// An unset key reads 0 and gives the medium range again; hard, 3, spans -1.8 to 1.8.
		wind=hard==1 ? 0 : Random.Range(-0.9f,0.9f)*(hard-1);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			press=Input.mousePosition;
		}
		if (bowscript.down&&shooting==false) {
			// aims away from the drag, as a pulled bowstring
			Vector3 drag=Input.mousePosition-press;
			// A drag of 100 to the right aims 0.2 left per unit ahead.
			aim=new Vector3(drag.x*-0.002f,drag.y*-0.002f,1);
		}
		if (shooting) {
			// 30 units a second along the aim, plus the wind sideways.
			transform.position+=(aim*30+new Vector3(wind,0,0))*Time.deltaTime;
			if (rotate) {
				transform.localEulerAngles+=new Vector3(0,0,10);
			}
		}
	}
	void OnCollisionEnter(Collision other)
	{
		// stops where it struck
		enabled=false;
	}
}
