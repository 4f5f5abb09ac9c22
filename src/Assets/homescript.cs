/*
 * Runs the home screen and the in-level overlay. On the home scene it maps the saved difficulty
 * (the hard pref, 1 to 3) onto three button sprites every frame. In a level it watches the static
 * arrows and score in scoringscript, opens the complete or failed panel, and saves the highest
 * finished level under the level pref, which levellock reads to unlock buttons. The static pauseb
 * is set by pause, fail and complete, and cleared by Start, res and functionscript.resume.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class homescript : MonoBehaviour {
	//difficulty
	public static int hardness;//current
	public Button easybtn;
	public Button mediumbtn;
	public Button hardbtn;
	public Sprite easy1;
	public Sprite easy2;
	public Sprite medium1;
	public Sprite medium2;
	public Sprite hard1;
	public Sprite hard2;
	/// <summary>
	/// Per instance, so each scene load resets it, and fail and complete together show at most one
	/// interstitial per scene.
	/// </summary>
	bool adshow;
	public GameObject sound;
	
	public GameObject ad;
	public GameObject pausepanel;
	public GameObject levelfailed;
	public GameObject levelcomplete;
	public GameObject quitpanel;
	public Text target;
	public GameObject modepanel;
	bool completed;
	bool failed;
	public int unityint;
	public int hzint;
	/// <summary>
	/// Level number derived from the build index when a level is won.
	/// </summary>
	public static int slevel;
	public GameObject info;
	public static bool pauseb;
	bool isadshow;
	void Start () {
		// A freshly loaded scene starts unpaused with normal time.
		Time.timeScale = 1;
		pauseb = false;

		DefaultSetting ();
		if (Application.loadedLevelName != "Home") {
			// Reads the static target set by functionscript before the scene loaded; for canyon 1
			// this reads Target:  25.
			target.text = "Target:  "+scoringscript.targets.ToString();
			AdsManager.Instance.HideBannner();
				}
		DefaultSetting ();
	}

	void DefaultSetting () {
		// default mode setting //easy
		if (!PlayerPrefs.HasKey("hard")) {
			PlayerPrefs.SetInt("hard",1);
			easybtn.GetComponent<Image>().sprite=easy2;
			mediumbtn.GetComponent<Image>().sprite=medium1;
			hardbtn.GetComponent<Image>().sprite=hard1;
		}

		}
	public void infiopen()
	{
		info.SetActive (true);
	}
	public void infoclose()
	{
		info.SetActive (false);
	}
	void Update () {
		// Home only: the sprite ending in 2 marks the selected difficulty, and it is reapplied
		// each frame, so a click on easy, medium or hard shows on the next frame.
		if(Application.loadedLevelName=="Home")//level tab setting
		{
			if(Input.GetKeyDown(KeyCode.Escape)&& info.activeSelf)
			{
				info.SetActive(false);
			}

			//hardness choose

			// default hard  level1 not clicked

			if(PlayerPrefs.GetInt("hard")==1)
			{
				easybtn.GetComponent<Image>().sprite=easy2;
				mediumbtn.GetComponent<Image>().sprite=medium1;
				hardbtn.GetComponent<Image>().sprite=hard1;
			}

		//hard level 2 medium clicked
			else if(PlayerPrefs.GetInt("hard")==2)
			{
				easybtn.GetComponent<Image>().sprite=easy1;
				mediumbtn.GetComponent<Image>().sprite=medium2;
				hardbtn.GetComponent<Image>().sprite=hard1;
			}
		//hard level 3  hard clicked
			else if(PlayerPrefs.GetInt("hard")==3)
			{
				easybtn.GetComponent<Image>().sprite=easy1;
				mediumbtn.GetComponent<Image>().sprite=medium1;
				hardbtn.GetComponent<Image>().sprite=hard2;
			}
			
		}

		if (Application.loadedLevelName!= "Home") {
			// Running out of arrows means a loss, unless the win check below also passes, since
			// completion is handled first.
			if (scoringscript.arrows==0) {
				failed=true;
				pauseb=true;
			}
			// This stays true on every frame after the target is reached, so complete runs each
			// frame, while adshow limits its ad to the first call.
			if (scoringscript.score>=scoringscript.targets) {
				completed=true;
				// Level scenes start at build index 3, so slevel is the index minus 2: index 3
				// gives 1 and index 37 gives 35.
				if (Application.loadedLevel ==3) {
					slevel=1;
				}
				else if (Application.loadedLevel ==4) {
					slevel=2;
				}
				else if (Application.loadedLevel ==5) {
					slevel=3;
				}
				else if (Application.loadedLevel ==6) {
					slevel=4;
				}
				else if (Application.loadedLevel ==7) {
					slevel=5;
				}
				else if (Application.loadedLevel ==8) {
					slevel=6;
				}
				else if (Application.loadedLevel ==9) {
					slevel=7;
				}
				else if (Application.loadedLevel ==10) {
					slevel=8;
				}
				else if (Application.loadedLevel ==11) {
					slevel=9;
				}
				else if (Application.loadedLevel ==12) {
					slevel=10;
				}
				else if (Application.loadedLevel ==13) {
					slevel=11;
				}
				else if (Application.loadedLevel ==14) {
					slevel=12;
				}
				else if (Application.loadedLevel ==15) {
					slevel=13;
				}
				else if (Application.loadedLevel ==16) {
					slevel=14;
				}
				else if (Application.loadedLevel ==17) {
					slevel=15;
				}
				else if (Application.loadedLevel ==18) {
					slevel=16;
				}
				else if (Application.loadedLevel ==19) {
					slevel=17;
				}
				else if (Application.loadedLevel ==20) {
					slevel=18;
				}
				else if (Application.loadedLevel ==21) {
					slevel=19;
				}
				else if (Application.loadedLevel ==22) {
					slevel=20;
				}
				else if (Application.loadedLevel ==23) {
					slevel=21;
				}
				else if (Application.loadedLevel ==24) {
					slevel=22;
				}
				else if (Application.loadedLevel ==25) {
					slevel=23;
				}
				else if (Application.loadedLevel ==26) {
					slevel=24;
				}
				else if (Application.loadedLevel ==27) {
					slevel=25;
				}
				else if (Application.loadedLevel ==28) {
					slevel=26;
				}
				else if (Application.loadedLevel ==29) {
					slevel=27;
				}
				else if (Application.loadedLevel ==30) {
					slevel=28;
				}
				else if (Application.loadedLevel ==31) {
					slevel=29;
				}
				else if (Application.loadedLevel ==32) {
					slevel=30;
				}
				else if (Application.loadedLevel ==33) {
					slevel=31;
				}

				else if (Application.loadedLevel ==34) {
					slevel=32;
				}
				else if (Application.loadedLevel ==35) {
					slevel=33;
				}
				else if (Application.loadedLevel ==36) {
					slevel=34;
				}
				else if (Application.loadedLevel ==37) {
					slevel=35;
				}
				// Only ever raises the saved value, so replaying an earlier level does not lower
				// progress.
				if (slevel > PlayerPrefs.GetInt("level")) {
					// saving the last level
					
					PlayerPrefs.SetInt("level",slevel);
				}
				}
			
			// The win takes priority: if both flags are set in the same frame, fail is not called.
			if (completed==true) {
				print ("vbfhbv");
				complete();
				completed=false;
			}
			else if (failed==true) {
				fail();
				failed=false;
			}
				
				}
	}
	public void load()
	{
		Application.LoadLevel("canyon"); 
	}
	public void pause()
	{
		// Only pauseb is set here; Time.timeScale is not changed.
		AdsManager.Instance.ShowApplovin();
		AdsManager.Instance.ShowBannnerAtTop();
		pausepanel.SetActive (true);
		pauseb = true;
	}
	public void resume()
	{
		AdsManager.Instance.HideBannner();
		// Hiding the panel and unpausing wait 0.5 seconds in res.
		StartCoroutine (res ());
	}
	public void fail()
	{
		if (adshow==false) {
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.ShowBannnerAtTop();
			adshow=true;
		}
		if (isadshow==false) {
			
			isadshow=true;
		}
		levelfailed.SetActive(true);
		pauseb = true;
		failed = false;
	}
	public void complete()
	{
		if (adshow==false) {
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.ShowBannnerAtTop();
			print ("Count on comp");
			adshow=true;
		}
		levelcomplete.SetActive(true);
		pauseb = true;
		completed = false;
	}
	public void restart()
	{
		// Reloading creates a fresh instance of this component, which clears adshow, completed and
		// failed.
		Application.LoadLevel(Application.loadedLevel);
		AdsManager.Instance.HideBannner();
	}
	public void home()
	{
		Application.LoadLevel("home");
	}
	public void levels()
	{     
		Application.LoadLevel("Home");
	}
	public void play()
	{
		
		Application.LoadLevel("levels");
				}
	public void quitfunction()
	{
		modepanel.SetActive (false);
		quitpanel.SetActive (true);

	}
	public void quit()
	{
		Application.Quit ();
	}
	public void notquit()
	{

		quitpanel.SetActive (false);
	}
	
	public void removeAds()
	{
		// A missing key counts as 0, so the interstitial shows unless Removeads holds a non-zero
		// value.
		if (PlayerPrefs.GetInt ("Removeads",0) == 0) {
			
			AdsManager.Instance.ShowInterstitial();
		}
	}
	
	IEnumerator res()
	{
		// WaitForSeconds counts scaled game time.
		yield return new WaitForSeconds(0.5f);
		pausepanel.SetActive(false);

		pauseb=false;
	}
	public void more()
	{
		// Opens an external store page.
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
		}
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bowgame");
		}
	public void share()
	{
	}
	public void g1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.title.one");
		}
	public void g2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.title.two");
		}
	//Difficulty levels
	public void mode()
	{
		modepanel.SetActive (true);
		}
	public void easy()
	{
		// 1, 2 and 3 are the values Update matches when picking sprites.
		hardness=1;
		PlayerPrefs.SetInt("hard",hardness);
		}
	public void medium()
	{
		hardness=2;
		PlayerPrefs.SetInt("hard",hardness);
		}
	public void hard()
	{
		hardness=3;
		PlayerPrefs.SetInt("hard",hardness);
		}
	public void closemode()
	{
		modepanel.SetActive (false);
		}
}
