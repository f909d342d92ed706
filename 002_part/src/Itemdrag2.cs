using UnityEngine;

/// <summary>
/// Enables colliders on its three items once, at Start, so they can be picked up.
/// </summary>
public class Itemdrag2 : MonoBehaviour {
    public GameObject Bottle;
    public GameObject Shampoo;
    public GameObject Jar;

	// Use this for initialization
	void Start () {
        Bottle.GetComponent<Collider2D>().enabled = true;
        Shampoo.GetComponent<Collider2D>().enabled = true;
        Jar.GetComponent<Collider2D>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
