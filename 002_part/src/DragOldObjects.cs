/*
 * Drags an object with one finger onto its target. A hit hides the dragged object and shows its
 * counterpart, and the ninth hit across all instances reveals the next set of objects. Background
 * movement is paused while a drag is held and resumed on release. A miss puts the object back
 * where the drag began.
 */
using UnityEngine;

public class DragOldObjects : MonoBehaviour
{
    bool detected;
    Vector2 offset;
    Vector3 initialPosition;
    public GameObject ObjectToCollide;
    public GameObject RespectiveObject;
    /// <summary>
    /// Shared by every instance, and each instance sets it to zero in Start, so a freshly loaded
    /// scene counts from zero.
    /// </summary>
    public static int ObjectsToDrag;
    public GameObject NewObjects;
    // Use this for initialization
    void Start()
    {
        ObjectsToDrag = 0;
    }

    // Update is called once per frame
    void Update()
    {
       
        if (Input.touchCount == 1)
        {
            Vector3 ConvertedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector3 touchPos = new Vector2(ConvertedPos.x, ConvertedPos.y);
            // OverlapPoint yields a single collider, so the drag starts only when the one it
            // reports at the touch point belongs to this object.
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                if (Appcontroller.isMusic)
                {
                    Appcontroller.ClickSound();
                }
                Appcontroller.IsBgMove = false;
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
                if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(ObjectToCollide.GetComponent<Renderer>().bounds))
                {
                    ObjectsToDrag++;
                        // Checked right after the increment, so the reveal happens once, on
                        // exactly the ninth hit; later hits pass 9 without effect.
                        if (ObjectsToDrag==9)
                        {
                            NewObjects.SetActive(true);
                        }
                    this.gameObject.SetActive(false);
                    RespectiveObject.SetActive(true);
                    
                }
                else
                {
                    this.transform.position = initialPosition;
                }
                    Appcontroller.IsBgMove = true;
                    detected = false;
                }
            }
        }
        // Finishes a drag when mouse button 0 is released, using the same rules as the touch
        // branch; detected is only ever set by that touch branch above.
        if (Input.GetMouseButtonUp(0) &&  detected)
        {
            if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(ObjectToCollide.GetComponent<Renderer>().bounds))
            {
                ObjectsToDrag++;
                if (ObjectsToDrag == 9)
                {
                    NewObjects.SetActive(true);
                }
                this.gameObject.SetActive(false);
                RespectiveObject.SetActive(true);

            }
            else
            {
                this.transform.position = initialPosition;
            }
            Appcontroller.IsBgMove = true;
            detected = false;
        }
    }
}
