using UnityEngine;

/// <summary>
/// Enables colliders on its three items once, at Start, so they can be picked up.
/// </summary>
public class Itemdrag3 : MonoBehaviour {
    public GameObject Brush;
    public GameObject Pail;
    public GameObject Gloves;

	// Use this for initialization
	void Start () {
        Brush.GetComponent<Collider2D>().enabled = true;
        Pail.GetComponent<Collider2D>().enabled = true;
        Gloves.GetComponent<Collider2D>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
