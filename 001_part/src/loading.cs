/*
 * Waits eight seconds, then loads the scene at build index 1.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class loading : MonoBehaviour
{
	 public IEnumerator Start () {
		yield return new WaitForSeconds (8);
		Application.LoadLevel(1);
	 }
}
