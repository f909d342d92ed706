/*
 * Test screen for Android video ads. Start registers the five plugin callbacks once, then OnGUI
 * draws six buttons that cache or show an interstitial, full-screen or rewarded ad. The plugin is
 * only fetched on Android, so these calls need an Android player.
 */
using UnityEngine;

public class appnextVideoUIManager : MonoBehaviour
{

	void Start(){
		AppnextVideoAndroid.setOnAdLoadedCallback();
		AppnextVideoAndroid.setOnAdErrorCallback();
		AppnextVideoAndroid.setOnAdClickedCallback();
		AppnextVideoAndroid.setOnAdClosedCallback();
		AppnextVideoAndroid.setOnVideoEndedCallback();
	}

	void OnGUI(){

		// The buttons stack at x 15 with height 100, each one 115 below the previous (85, 200, ...
		// 660), which leaves 15-pixel gaps.
		Rect buttonRect1 = new Rect (15,85,450,100);
		// GUI.Button returns true only for the click event, so each press issues one call even
		// though OnGUI runs several times per frame.
		if (GUI.Button (buttonRect1, "cache interstitial")) {
			AppnextVideoAndroid.cacheInterstitial("<placementID>", AppnextVideoAndroid.INTERSTITIAL);
		}

		Rect buttonRect2 = new Rect (15,200,450,100);
		if (GUI.Button (buttonRect2, "show interstitial")) {
			AppnextVideoAndroid.showInterstitial("<placementID>", AppnextVideoAndroid.INTERSTITIAL);
		}

		Rect buttonRect3 = new Rect (15,315,450,100);
		if (GUI.Button (buttonRect3, "cache fullscreen")) {
			AppnextVideoAndroid.cacheInterstitial("<placementID>", AppnextVideoAndroid.FULL_SCREEN);
		}

		Rect buttonRect4 = new Rect (15,430,450,100);
		if (GUI.Button (buttonRect4, "show fullscreen")) {
			AppnextVideoAndroid.showInterstitial("<placementID>", AppnextVideoAndroid.FULL_SCREEN);
		}

		Rect buttonRect5 = new Rect (15,545,450,100);
		if (GUI.Button (buttonRect5, "cache rewarded")) {
			AppnextVideoAndroid.cacheInterstitial("<placementID>", AppnextVideoAndroid.REWARDED);
		}

		Rect buttonRect6 = new Rect (15,660,450,100);
		if (GUI.Button (buttonRect6, "show rewarded")) {
			AppnextVideoAndroid.showInterstitial("<placementID>", AppnextVideoAndroid.REWARDED);
		}

	}

 }
