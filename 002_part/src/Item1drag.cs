using UnityEngine;

/// <summary>
/// Enables colliders on its three items once, at Start, so they can be picked up.
/// </summary>
public class Item1drag : MonoBehaviour {
    public GameObject Box;
    public GameObject Soap;
    public GameObject Bluebox;
	// Use this for initialization
	void Start () {
        Box.GetComponent<Collider2D>().enabled= true;
        Soap.GetComponent<Collider2D>().enabled = true;
        Bluebox.GetComponent<Collider2D>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
