/*
 * Unlocks level buttons from the saved level pref, which homescript writes, and pages through four
 * level panels.
 */
using UnityEngine;

public class levellock : MonoBehaviour {
	public GameObject[] locks;
	public int ulock;
	public static int block;
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	// Use this for initialization
	void Start () {
		ulock = PlayerPrefs.GetInt("level");
		// Hides the first ulock locks: a saved 3 hides locks 0 to 2, so locks must hold at least
		// that many entries.
		for (int o=0; o<ulock; o++) {
			locks[o].SetActive(false);
				}
	}
	public void Btn1()
	{
		// The four buttons each step one page forward, with Btn4 wrapping back to P1.
		P1.SetActive(false);
		P2.SetActive(true);
		P3.SetActive(false);
		P4.SetActive(false);
	}
	public void Btn2()
	{
		P1.SetActive(false);
		P2.SetActive(false);
		P3.SetActive(true);
		P4.SetActive(false);
	}
	public void Btn3()
	{
		P1.SetActive(false);
		P2.SetActive(false);
		P3.SetActive(false);
		P4.SetActive(true);
	}
	public void Btn4()
	{
		P1.SetActive(true);
		P2.SetActive(false);
		P3.SetActive(false);
		P4.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	}
}
