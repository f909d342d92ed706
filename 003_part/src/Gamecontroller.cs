/*
 * Marks a random set of fruits for the player to drag. It disables all fruit colliders, then tints
 * three distinct fruits, re-enables their colliders and records them in shared lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class Gamecontroller : MonoBehaviour
{
	public GameObject[] fruits;
	public static List<string> SelectedFruit = new List<string>();

	void Start()
	{
		for (int i = 0; i < fruits.Length; i++)
		{
			fruits[i].GetComponent<Collider2D>().enabled = false;
		}
			// With int arguments the upper bound is exclusive, so Random.Range(3,4) always returns
			// 3.
			int NoOfFruitDrag = Random.Range(3,4);
			Appcontroller.ObjectsToBeDragged += NoOfFruitDrag;
			for (int i = 0; i < NoOfFruitDrag; i++)
			{
			GetRandomValue ();
			}
	}

	public void GetRandomValue()
	{
		int i = Random.Range(0,fruits.Length);
		if (!SelectedFruit.Contains(fruits[i].gameObject.name)) 
		{
			SelectedFruit.Add(fruits[i].gameObject.name);
			Appcontroller.SelectedFruitGameobj.Add(fruits[i].gameObject);
			fruits[i].GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.45f, 0.25f, 1f);
			fruits[i].GetComponent<Collider2D>().enabled =true;
		} 
		else 
		{
			// Retries recursively on a repeated name, so fruits must hold enough distinct
			// unselected names or this never ends.
			GetRandomValue();
		}

	}
}
