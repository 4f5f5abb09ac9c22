// Stand-in for the ad service's AdsManager (ads are not rebuilt): it shows no ad and prints which one it would show.
using System;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager();
	public void ShowInterstitial() { Console.WriteLine("(ad) interstitial"); }
	public void ShowBannnerAtTop() { Console.WriteLine("(ad) banner at the top"); }
	public void HideBannner() { Console.WriteLine("(ad) banner hidden"); }
	public void ShowApplovin() { Console.WriteLine("(ad) AppLovin"); }
}
