using UnityEngine;

public class soundscript : MonoBehaviour {
	public static bool isound=true;//sound on
	// sound button: turns sound off, and on again
	public void sound()
	{
		// Starts on, so the first press turns sound off.
		isound=!isound;
	}
}
