/*
 * Exposes a call that activates one assigned trolley object.
 */
using UnityEngine;

public class TrollyMoving : MonoBehaviour {
	public GameObject TrollyForObject1;
	
	public void ActivateTrolly(){
		TrollyForObject1.SetActive(true);
	}
}
