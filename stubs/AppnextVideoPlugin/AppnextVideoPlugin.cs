// Stand-in for the Android ad plugin, the Java class that AppnextVideoAndroid reaches through
// AndroidJavaClass. An ad service, not rebuilt: no ad is served. It prints each call it gets and,
// for each callback switched on, sends the event back by method name to the object named
// appnextVideoAndroidEventListener, as the plugin does through UnitySendMessage.
using System.Collections.Generic;
using UnityEngine;

namespace com.appnext.appnextinterstitial.unity
{
	public class AppnextVideoPlugin
	{
		static readonly AppnextVideoPlugin plugin = new AppnextVideoPlugin();
		static readonly HashSet<string> callbacks = new HashSet<string>();
		static readonly HashSet<string> cached = new HashSet<string>();

		public static AppnextVideoPlugin instance()
		{
			Print("instance()");
			return plugin;
		}

		public static void cacheInterstitial(string placementID, int type)
		{
			Print($"cacheInterstitial({placementID}, {type})");
			cached.Add(placementID + "/" + type);
			Send("adLoadedEvent", "");
		}

		/// <summary>A show uses up what was cached for the placement and type.</summary>
		public static void showInterstitial(string placementID, int type)
		{
			Print($"showInterstitial({placementID}, {type})");
			if (cached.Remove(placementID + "/" + type))
			{
				Send("videoEndedEvent", "");
				Send("adClosedEvent", "");
			}
			else
				Send("adErrorEvent", $"no ad cached for {placementID}, type {type}");
		}

		public static void setOnAdLoadedCallback() { SwitchOn("adLoadedEvent"); }
		public static void setOnAdErrorCallback() { SwitchOn("adErrorEvent"); }
		public static void setOnAdClickedCallback() { SwitchOn("adClickedEvent"); }
		public static void setOnAdClosedCallback() { SwitchOn("adClosedEvent"); }
		public static void setOnVideoEndedCallback() { SwitchOn("videoEndedEvent"); }

		static void SwitchOn(string callbackEvent)
		{
			Print($"switch on {callbackEvent}");
			callbacks.Add(callbackEvent);
		}

		static void Send(string callbackEvent, string message)
		{
			if (callbacks.Contains(callbackEvent))
				Player.SendMessage("appnextVideoAndroidEventListener", callbackEvent, message);
		}

		static void Print(string call)
		{
			Player.Output("Ad plugin: " + call);
		}
	}
}
