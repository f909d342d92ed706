/*
 * Logs Android ad events to the Unity console, one private method per event. Only the error event
 * carries data, which is its message text.
 */
using UnityEngine;

public class appnextVideoAndroidEventListener : MonoBehaviour
{

	private void adClickedEvent(){
		Debug.Log("---------- adClickedEvent ----------");
	}

	private void adClosedEvent(){
		Debug.Log("---------- adClosedEvent ----------");
	}

	private void adErrorEvent(string error){
		Debug.Log("---------- adErrorEvent: " + error + " ----------");
	}

	private void adLoadedEvent(){
		Debug.Log("---------- adLoadedEvent ----------");
	}

	private void videoEndedEvent(){
		Debug.Log("---------- videoEndedEvent ----------");
	}
 }
