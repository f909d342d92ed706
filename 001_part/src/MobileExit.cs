/*
 * Quits the app when Escape is pressed twice within about one second, and keeps this object alive
 * across scene loads.
 */
using UnityEngine;
using System;

[Serializable]
public partial class MobileExit : MonoBehaviour
{
	 public float ButtonCooler;
	 public int ButtonCount;
	 public MobileExit()
	 {
		ButtonCooler = 1f;
	 }
	 public void Start()
	 {
		DontDestroyOnLoad(this.gameObject);
	 }
	 public void Update()
	 {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// A second press quits only while the one-second timer started by the first press is
			// still running.
			if ((ButtonCooler>0)&&(ButtonCount==1))
			{
				Application.Quit();
			}
			else
			{
				ButtonCooler = 1;
				ButtonCount = ButtonCount + 1;
			};
		};
		if (ButtonCooler>0)
		{
			ButtonCooler = ButtonCooler - 1*Time.deltaTime;
		}
		else
		{
			ButtonCount = 0;
		};
	 }
}
