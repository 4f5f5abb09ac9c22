/*
 * Holds the handlers for the menu and level-select buttons, and each public method changes scene.
 * The numbered load methods also request an interstitial from AdsManager, turn on the loading
 * screen and level panel, and store the level's point target in the static scoringscript.targets.
 * Because that field is static, it outlives the scene change, so the level being loaded reads the
 * value set here. Update keeps the global audio pause in step with soundscript.isound and lets
 * Escape leave the levels scene.
 */
using UnityEngine;

public class functionscript : MonoBehaviour {
	/// <summary>
	/// Written only by load13 and the methods after it; load1 to load12 leave whatever value it
	/// already had.
	/// </summary>
	public static int level;
	public GameObject lpanel;//levels panel
	public GameObject loadingScreen; //loading screen
	// Use this for initialization
	void Start () {
		
		// Hidden at start; the loadN methods turn it back on just before changing scene.
		loadingScreen.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so a change to soundscript.isound from any script mutes or unmutes
		// all audio on the next frame.
		if (soundscript.isound==false) {
			
			AudioListener.pause=true;
		}
		else 
		{
			AudioListener.pause=false;
		}
		// Escape returns to the home scene only while the levels scene is loaded; in other scenes
		// this script ignores it.
		if (Application.loadedLevelName=="levels")
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("home");
			
			}
			
		}
		
	}
	public void load()
	{
		// Loads the scene named canyon directly, without the ad, target or panel steps.
		Application.LoadLevel("canyon"); 
	}
	public void restart()
	{
		// Reloads the current scene by index, which reruns every Start, so a scoringscript in it
		// resets arrows and score while targets keeps its value.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void home()
	{
		
		// Goes to build index 0 and puts timeScale back to 1; Time.timeScale is global, so the
		// value survives the scene change.
		Application.LoadLevel(0);
		Time.timeScale=1;
	}
	public void home1()
	{
		
		// Build index 1; unlike home, this leaves timeScale as it is.
		Application.LoadLevel(1);

	}
	public void resume()
	{
		// Only clears the shared pause flag; no panel is hidden here.
		homescript.pauseb=false;
	}
	
	public void levels()
	{

		Application.LoadLevel("levels");

	}
	public void load1()
	{
		// Every numbered load method repeats these steps: interstitial, loading screen, scene
		// change by name, point target, level panel.
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 1");
		// Static, so the new scene's scoringscript and homescript read it. Level 1 needs 25
		// points, and with the five arrows from scoringscript.Start that is an average of five
		// points per arrow.
		scoringscript.targets=25;
		lpanel.SetActive(true);

	}
	public void load2()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 2");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load3()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 3");
		// 35 points is seven per arrow on average.
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load4()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 4");
		scoringscript.targets=27;
		lpanel.SetActive(true);
	}
	public void load5()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 5");
		scoringscript.targets=32;
		lpanel.SetActive(true);
	}
	public void load6()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 6");
		scoringscript.targets=37;
		lpanel.SetActive(true);
	}
	public void load7()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 7");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load8()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 8");
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load9()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		lpanel.SetActive(true);
		Application.LoadLevel("canyon 9");
		// 40 points needs at least four scoring arrows, because three arrows give at most 3 × 10 =
		// 30.
		scoringscript.targets=40;
	}
	public void load10()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 10");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load11()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 11");
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load12()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 12");
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load13()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 13");
		// From here on, the static level is set as well as the target.
		level=13;
		scoringscript.targets=32;
		lpanel.SetActive(true);
	}
	public void load14()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 14");
		level=14;
		scoringscript.targets=37;
		lpanel.SetActive(true);
	}
	public void load15()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 15");
		level=15;
		// 42 points from five arrows; one way to reach it is 10+10+10+10+2.
		scoringscript.targets=42;
		lpanel.SetActive(true);
	}
	public void load16()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 16");
		level=16;
		scoringscript.targets=34;
		lpanel.SetActive(true);
	}
	public void load17()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 17");
		level=17;
		scoringscript.targets=39;
		lpanel.SetActive(true);
	}
	public void load18()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 18");
		level=18;
		scoringscript.targets=44;
		lpanel.SetActive(true);
	}
	public void load19()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 19");
		level=19;
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load20()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 20");
		level=20;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load21()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 21");
		level=21;
		scoringscript.targets=45;
		lpanel.SetActive(true);
	}
	public void load22()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 22");
		level=22;
		scoringscript.targets=36;
		lpanel.SetActive(true);
	}
	public void load23()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 23");
		level=23;
		scoringscript.targets=41;
		lpanel.SetActive(true);
	}
	public void load24()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 24");
		level=24;
		scoringscript.targets=46;
		lpanel.SetActive(true);
	}
	public void load25()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 25");
		level=24;
		scoringscript.targets=38;
		lpanel.SetActive(true);
	}
	public void load26()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 26");
		level=24;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load27()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 27");
		level=24;
		scoringscript.targets=42;
		lpanel.SetActive(true);
	}
	public void load28()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 28");
		level=24;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load29()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 29");
		level=24;
		scoringscript.targets=45;
		lpanel.SetActive(true);
	}
	public void load30()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 30");
		level=24;
		// With five arrows and 10 as the largest ring value, 50 is the maximum, so every arrow
		// must hit the 10-point ring. Levels 30 to 36 all use this same target.
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load31()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 31");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load32()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 32");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load33()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 33");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load34()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 34");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load35()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 35");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load36()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		Application.LoadLevel("canyon 36");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}

}
