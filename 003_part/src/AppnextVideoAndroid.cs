using UnityEngine;


/// <summary>
/// Static wrapper around the Java video plugin. Every method forwards straight to it.
/// </summary>
public class AppnextVideoAndroid
{
	/// <summary>
	/// Type codes passed as plain ints to the Java plugin through the type parameter below.
	/// </summary>
	public const int INTERSTITIAL = 0;
	public const int FULL_SCREEN = 1;
	public const int REWARDED = 2;

	private static AndroidJavaObject plugin;
	
	/* construtor getting a reference to the android singleton plugin
	*/
	static AppnextVideoAndroid(){
		// Off Android the plugin is never looked up and stays null, so every method below throws
		// there. Call them only on Android.
		if (Application.platform != RuntimePlatform.Android)
			return;
		using (AndroidJavaClass cls = new AndroidJavaClass ("com.appnext.appnextinterstitial.unity.AppnextVideoPlugin"))
		{
			// One Java instance is kept for the app's lifetime. The class handle is disposed right
			// after the lookup.
			plugin = cls.CallStatic<AndroidJavaObject>("instance");
		}
	}

	/* submit a show for an interstatial with given placementID
	 * @param placementID the placementID of the interstitial you requested to show
	 * @param type INTERSTITIAL, FULL_SCREEN or REWARDED
	*/ 
	public static void showInterstitial(string placementID, int type){
	    plugin.CallStatic("showInterstitial", placementID, type);
	}

	/* submit a cache request for an interstatial with given placementID
	 * @param placementID the placementID of the interstitial you requested to cache
	 * @param type INTERSTITIAL, FULL_SCREEN or REWARDED
	*/  
	public static void cacheInterstitial(string placementID, int type){
	    plugin.CallStatic("cacheInterstitial", placementID, type);
	}

	/// <summary>
	/// Each callback setter only asks the plugin to start reporting that event. No handler is
	/// passed from here.
	/// </summary>
	public static void setOnAdLoadedCallback() {
		plugin.CallStatic("setOnAdLoadedCallback");
	}

	public static void setOnAdErrorCallback() {
		plugin.CallStatic("setOnAdErrorCallback");
	}

	public static void setOnAdClickedCallback() {
		plugin.CallStatic("setOnAdClickedCallback");
	}

	public static void setOnAdClosedCallback() {
		plugin.CallStatic("setOnAdClosedCallback");
	}

	public static void setOnVideoEndedCallback() {
		plugin.CallStatic("setOnVideoEndedCallback");
	}

	public static void setCategories(string categories) {
		plugin.CallStatic("setCategories", categories);
	}

	public static void setSkipText(string skip) {
		plugin.CallStatic("setSkipText", skip);
	}

	public static void setPostback(string postback) {
		plugin.CallStatic("setPostback", postback);
	}

	public static void setTitle(string title) {
		plugin.CallStatic("setTitle", title);
	}

	public static void setButtonText(string buttonText) {
		plugin.CallStatic("setButtonText", buttonText);
	}

	public static void setButtonColor(string buttonColor) {
			plugin.CallStatic("setButtonColor", buttonColor);
	}

	public static void setMute(bool mute) {
			plugin.CallStatic("setMute", mute);
	}
}
