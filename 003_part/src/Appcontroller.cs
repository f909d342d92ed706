/*
 * Holds game-wide state as static fields, so values persist between scenes and any script can read
 * or change them without a reference. Counters and lists track a round's progress, such as objects
 * to drag, served orders and the fruits Gamecontroller picks. Other flags cover sound, music,
 * purchases and ads. Reset returns the round state to its starting values, and ClickSound plays a
 * shared click from the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class Appcontroller:MonoBehaviour
{
	// Reklamlar ile alakalı kontroller > baslangic

	public static bool adMobCall = true;
	public static bool adMobShow = true;  

	public static bool InterstitialCall = false;
	public static bool InterstitialShow = false;
	public static bool PopActive = false; 
	public static bool AdColonyCacheVideo = false;
	public static bool AdColonyShowVideo = false;
	public static bool AdColonyCacheRewardedVideo = true;
	public static bool AdColonyShowRewardedVideo = false;
	public static bool AdColonyRewardedAvailable = false;

	public static bool CacheCB = false;
	public static bool ShowCB = false;

	// Reklamlar ile alakalı kontroller > bitis


	public static bool isSound = true;

	public static bool isMusic = true;

	public static bool NoAds = false;

	public static bool PurchaseDone = false;

	public static int DraggedObjects = 0;

	/// <summary>
	/// Gamecontroller adds its drag count here with +=, so totals build up until Reset sets it back
	/// to zero.
	/// </summary>
	public static int ObjectsToBeDragged = 0;

	public static int Drag = 0;

	public static int OrderedObjects = 0;

	public static int ServedObjects = 0;

	/// <summary>
	/// Both start at -1 rather than 0, and Reset restores -1 instead of zero.
	/// </summary>
	public static int SelectedGirl = -1;
	public static int PreviousChar = -1;

	public static int RecycledItems = 0;

	public static int PlacedItems = 0;

	public static int NoOfAnimation = 0;

	public static int DragCandy = 0;

	public static List<string> Fruitstobuy = new List<string> ();

	public static List<string> RandomShop = new List<string> ();

	public static List<GameObject> SelectedFruitGameobj = new List<GameObject> ();

	public static List<string> BuyDragFruits = new List<string> ();

	public static int Temp = 0;

	public static int OrderedObject = 0;

	public static int ServedObject = 0;

	public static int FinalDrag =0;

	public static int DragGift =0;

	public static int DragObject =0;

	public static int CakeNumber =0;

	public static int Weighting = 0;

	public static bool IsBgMove = true;

	public static List<string> SelectedObjToWeight = new List<string>();

	public static int mfruits = 0;

	public static int trolley1 = 0;

	public static int trolley2 = 0;

	public static int trolley3 = 0; 

	/// <summary>
	/// Looks the object up by name on every call, so the scene needs an active object named
	/// ClickObj with an AudioSource. Otherwise the lookup yields null and the call throws.
	/// </summary>
	public static void ClickSound()
	{
		GameObject ClickObj = GameObject.Find("ClickObj");
		ClickObj.GetComponent<AudioSource>().Play();
	}


	/// <summary>
	/// Clears per-round progress, Gamecontroller.SelectedFruit included. Sound, music, purchase and
	/// ad flags and Drag keep their values.
	/// </summary>
	public static void Reset()
	{
		DraggedObjects = 0;
		ObjectsToBeDragged=0;
		OrderedObjects = 0;
		ServedObjects = 0;
		SelectedGirl = -1;
		PreviousChar = -1;
		RecycledItems = 0;
		PlacedItems = 0;
		NoOfAnimation = 0;
		DragCandy = 0;
		mfruits = 0;
		Fruitstobuy.Clear ();
		RandomShop.Clear ();
		SelectedFruitGameobj.Clear ();
		// Gamecontroller.GetRandomValue skips names already in this list, so without this clear
		// the earlier picks would block fresh ones.
		Gamecontroller.SelectedFruit.Clear ();
		BuyDragFruits.Clear ();
		Temp = 0;
		OrderedObject = 0;
		ServedObject = 0;
		FinalDrag = 0;
		DragGift = 0;
		DragObject = 0;
		CakeNumber = 0;
		Weighting = 0;
		IsBgMove = true;
		SelectedObjToWeight.Clear ();
		trolley1 = 0;
		trolley2 = 0;
		trolley3 = 0;
	}
}
