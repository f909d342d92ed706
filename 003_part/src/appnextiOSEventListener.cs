/*
 * Writes one fixed console line for each of five ad and popup events, keeping no state and taking
 * no other action.
 */
using UnityEngine;

	public class appnextiOSEventListener : MonoBehaviour
	{

		private void noAds(){
			Debug.Log("no ads");
		}

		private void AdLoaded(){
			Debug.Log("Ad loaded");
		}

		private void PopupOpened(){
			Debug.Log("Popup opened");
		}

		private void PopupClosed(){
			Debug.Log("Popup closed");
		}

		private void PopupClicked(){
			Debug.Log("Popup clicked");
		}
}
