/*
 * Lets the player drag this item with one finger and drop it onto any of three trolleys. Each hit
 * adds to a shared total, and the ninth hit resets that total and loads scene 2. A missed drop
 * returns the item to where it stood when the scene started.
 */
using UnityEngine;

public class DragNewItems : MonoBehaviour
{
    bool detected;
    Vector2 offset;
    public GameObject Trolly1;
    public GameObject Trolly2;
    public GameObject Trolly3;
    private Vector2 InitialPosition;
    // Use this for initialization
    void Start()
    {
        InitialPosition = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount == 1)
        {
            Vector3 ConvertedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            // The world point's z is dropped here, so the hit test and the drag work in the x–y
            // plane only.
            Vector3 touchPos = new Vector2(ConvertedPos.x, ConvertedPos.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                // The offset keeps the grabbed spot under the finger: an item at (2, 1) touched at
                // (1.5, 1) gives (0.5, 0), so a finger at (3, 2) puts the item at (3.5, 2).
                offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);
                detected = true;
            }

            if (detected)
            {
                this.transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, this.transform.position.z);
            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if (detected)
                {
                    // A hit leaves the item where it was dropped, its collider off so it is not
                    // counted again.
                    if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(Trolly1.GetComponent<Renderer>().bounds) || this.gameObject.GetComponent<Renderer>().bounds.Intersects(Trolly2.GetComponent<Renderer>().bounds) || this.gameObject.GetComponent<Renderer>().bounds.Intersects(Trolly3.GetComponent<Renderer>().bounds))
                    {
                        GetComponent<Collider2D>().enabled = false;
                        Appcontroller.Drag++;
                        if (Appcontroller.Drag == 9)
                        {
                            Appcontroller.Drag = 0;
                            Application.LoadLevel(2);
                        }
                    }
                    else
                    {
                        // InitialPosition is set only in Start, not at the touch, so a miss always
                        // sends the item back to its scene-start spot.
                        this.transform.position = InitialPosition;
                    }
                    detected = false;
                }
            }
        }       
            
    }
}
