/*
 * Forces the main camera to a 16:9 aspect ratio when the scene starts.
 */
using UnityEngine;
using System;

[Serializable]
public class bgMultiRes : MonoBehaviour
{
	 public void Awake()
	 {
	 }

	 public void Start()
	 {
		Camera.main.aspect = 1.7777778f;
	 }

	 public void Update()
	 {
	 }
}
