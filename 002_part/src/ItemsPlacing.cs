using UnityEngine;

public class ItemsPlacing : MonoBehaviour {
    public GameObject OpaqueItem;
	// Use this for initialization
	void Start () {
        // Greys the target item to half brightness and half alpha until a matching drop restores
        // it.
        OpaqueItem.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
