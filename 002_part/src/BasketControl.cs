/*
 * Lays out the baskets for the fruits chosen earlier in a row. It also reveals each chosen fruit
 * object with its collider off, so the fruit shows but cannot be touched.
 */
using UnityEngine;

public class BasketControl : MonoBehaviour {
    public GameObject[] Basket;
    Vector3 pos;
    int XValue =0;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < Gamecontroller.SelectedFruit.Count; i++)
        {
            for (int j = 0; j < Basket.Length; j++)
            {
                if (Gamecontroller.SelectedFruit[i] == Basket[j].gameObject.name)
                {
                    // Matches are placed left to right: the first at x = -12, the next at -11, and
                    // so on, each keeping its basket's own height.
                    pos = new Vector3(-12f, Basket[j].transform.position.y, -1f);
                    pos.x += XValue;
                    Basket[j].transform.position = pos;
                    Basket[j].SetActive(true);
                    XValue++;
                    break;
                }

            }
            Appcontroller.SelectedFruitGameobj[i].SetActive(true);
            Appcontroller.SelectedFruitGameobj[i].GetComponent<Collider2D>().enabled = false;
        }
  }
	
	// Update is called once per frame
	void Update () {
	
	}
}
