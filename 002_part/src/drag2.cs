/*
 * Drags an item with one finger onto its slot, counting a drop only while that slot is active in
 * the hierarchy. A hit hides the item and adds to the shared Appcontroller.trolley2. The third hit
 * shows TrolleyItems2 and sets the move parameter of Anim3's Animator to 1, and a miss snaps the
 * item back.
 */
using UnityEngine;

public class drag2 : MonoBehaviour
{
    bool detected;
    public int btnType;
    Vector2 offset;
    Vector3 initialPosition;
    public GameObject Trolleyfordragging;
    public GameObject TrolleyItems2;
    public GameObject Objects;
    public GameObject Anim3;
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
            // The converted world point loses its z here, so OverlapPoint and the drag both work
            // in x and y only.
            Vector3 touchPos = new Vector2(ConvertedPos.x, ConvertedPos.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                if (Appcontroller.isMusic)
                {
                    Appcontroller.ClickSound();
                }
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
                    // Overlapping bounds alone are not enough; the slot must also be active, or
                    // the drop is treated as a miss.
                    if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(Objects.GetComponent<Renderer>().bounds) && Objects.activeInHierarchy)
                    {
                        Objects.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
                        this.gameObject.SetActive(false);
                        Appcontroller.trolley2++;

                        // Reached once, on exactly the third hit; the shared count keeps rising
                        // afterwards without further effect.
                        if (Appcontroller.trolley2 == 3)
						{
							TrolleyItems2.SetActive(true);
							Anim3.GetComponent<Animator>().SetFloat("move", 1);

                        }

                    }
                    else
                    {
                        // The position was captured when this drag began, not when the scene
                        // started.
                        this.transform.position = initialPosition;
                    }
                    detected = false;
                }
            }
        }
     }
}
