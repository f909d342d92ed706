/*
 * Reveals the Objects entries one by one, the next after every four counted seconds, and stops
 * after the third.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    private float curTime;
    private int TotalTime;
    public GameObject[] Objects;
    private int i;
    private bool StartTimer = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (StartTimer)
        {
            // The overshoot past 1 is discarded, so each counted second runs slightly long;
            // entries appear near 4, 8 and 12 seconds.
            if (curTime >= 1)
            {
                TotalTime += 1;
                curTime = 0;
            }
            else
            {
                curTime += Time.deltaTime;
            }
            if (TotalTime == 4)
            {
                Objects[i].SetActive(true);
                TotalTime = 0;
                i++;
            }
        }
        if (i == 3)
        {
            StartTimer = false;
        }
        
    }
}
