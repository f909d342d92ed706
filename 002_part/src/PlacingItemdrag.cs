/*
 * Drags an item with one finger onto its matching placeholder. A hit snaps the item there,
 * recolours the placeholder, hides the item and adds to a shared placed count. On the ninth
 * placement it sets the move parameter of the Anim object's Animator to 1. A miss returns the item
 * to where the drag began.
 */
using UnityEngine;

public class PlacingItemdrag : MonoBehaviour
{
    bool detected;
    public int btnType;
    Vector2 offset;
    Vector3 initialPosition;
    public GameObject RespectiveItem;
    public GameObject TrolleyItems1;
    public GameObject TrolleyItems2;
    public GameObject Anim;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount == 1)
        {
            Vector3 ConvertedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector3 touchPos = new Vector2(ConvertedPos.x, ConvertedPos.y);

            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                if (Appcontroller.isMusic)
                {
                    Appcontroller.ClickSound();
                }
                // Captured at each new drag, so a miss sends the item back to where this drag
                // started, not to its scene-start spot.
                initialPosition = this.transform.position;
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
                    if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(RespectiveItem.GetComponent<Renderer>().bounds))
                    {
                        this.gameObject.transform.position = RespectiveItem.transform.position;
                        RespectiveItem.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
                        this.gameObject.SetActive(false);
                        // The collider is switched off as well as the object, so if the item were
                        // activated again, OverlapPoint could not report it and it could not be
                        // dragged or counted again.
                        this.gameObject.GetComponent<Collider2D>().enabled = false;
                        Appcontroller.PlacedItems++;
                        Debug.Log(Appcontroller.PlacedItems);
                        // The equality check means the trigger fires once, on the ninth placement;
                        // the shared count is not reset here.
                        if (Appcontroller.PlacedItems == 9)
                        {
                            Anim.GetComponent<Animator>().SetFloat("move", 1);
                        }
                    }
                    else
                    {
                        this.transform.position = initialPosition;
                    }
                    detected = false;
                }
            }
        }
     }
}
