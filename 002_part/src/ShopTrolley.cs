using UnityEngine;

/// <summary>
/// Turns on three random trolley items each time this object is enabled, recording their names.
/// </summary>
public class ShopTrolley : MonoBehaviour
{
    public GameObject[] ItemsTrolley;
    public GameObject[] TotalItems;
    public GameObject DragTrolly;
    /// <summary>
    /// Static, so the tally is shared across instances and survives scene loads until reset at
    /// three.
    /// </summary>
    public static int count = 0;

    // Use this for initialization
    void Start()
    {
        
    }
    void OnEnable()
    {
        Generate();
    }

    void Generate()
    {
        // After three picks, disables every TotalItems collider and resets the count for the next
        // enable.
        if (count == 3)
        {
            for (int i = 0; i < TotalItems.Length; i++)
            {
                TotalItems[i].GetComponent<Collider2D>().enabled = false;
            }
            count = 0;
        }
        else
        {
            // Integer Random.Range excludes 9, so ItemsTrolley needs at least nine entries.
            int index = Random.Range(0, 9);

            // Items tagged done, as each shown item is below, are rerolled by recursion; if all nine
            // are done this never ends.
            if (ItemsTrolley[index].tag == "done")
            {
                Generate();
            }
            else
            {

                count++;
                ItemsTrolley[index].SetActive(true);
                ItemsTrolley[index].tag = "done";
                Appcontroller.RandomShop.Add(ItemsTrolley[index].gameObject.name);
                DragTrolly.SetActive(true);
                DragTrolly.GetComponent<Animator>().speed = 1;
                Debug.Log("Lol");

                Generate();
            }
        }
    }
}
