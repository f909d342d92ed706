/*
 * Handles taps on a menu button whose behaviour depends on btnType. Type 1 loads scene 2, types 2
 * and 3 toggle the shared sound and music flags and swap the button's sprite, and types 4 and 5
 * open store pages. Each action plays the click sound when the music flag is on at that moment.
 */
using UnityEngine;

public class Menubtn : MonoBehaviour {
    public int lvlNumber;
    public int btnType;
    bool detected;
    Vector2 touchPos;
    SpriteRenderer spriteChange;
    Sprite defaultSprite;
    public Sprite changeSprite;
    /// <summary>
    /// These copies are read from the shared flags when the component is created. After that they
    /// change only through this button's own taps.
    /// </summary>
    bool soundOn = Appcontroller.isSound;
    bool MusicOn = Appcontroller.isMusic;
    void Awake()
    {
        spriteChange = GetComponent<SpriteRenderer>();
    }
    // Use this for initialization
    void Start () {
        defaultSprite = spriteChange.sprite;
        // A button whose flag starts off shows changeSprite, so the picture matches the stored
        // setting on load.
        if ((btnType == 2 && !soundOn) || (btnType == 3 && !MusicOn))
            spriteChange.sprite = changeSprite;
    }
    
    // Update is called once per frame
    void Update () {

        // Only a single touch is handled; with two or more fingers down nothing here runs, and
        // detected keeps its value.
        if (Input.touchCount == 1)
        {

            Vector3 ConvertedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            touchPos = new Vector2(ConvertedPos.x, ConvertedPos.y);

            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                if (btnType == 1)
                {
                    if (Appcontroller.isMusic)
                    {
                        Appcontroller.ClickSound();
                    }
                    Application.LoadLevel(2);
                }
                else if (btnType == 2)
                {
                    // Toggles act only when lvlNumber is 0; otherwise a tap on a type 2 or 3
                    // button just marks the touch as handled.
                    if (lvlNumber == 0)
                    {
                        if (soundOn)
                        {
                            GamePlaySound.StopSound();
                            if (Appcontroller.isMusic)
                            {
                                Appcontroller.ClickSound();
                            }
                            spriteChange.sprite = changeSprite;
                            soundOn = false;
                            Appcontroller.isSound = false;
                        }
                        else
                        {
                            if (Appcontroller.isMusic)
                            {
                                Appcontroller.ClickSound();
                            }
                            spriteChange.sprite = defaultSprite;
                            soundOn = true;
                            GamePlaySound.PlaySound();
                            Appcontroller.isSound = true;
                        }

                    }
                }
                else if (btnType == 3)
                {
                    if (lvlNumber == 0)
                    {
                        if (MusicOn)
                        {
                            // Turning music off still plays a click, because the flag is cleared
                            // only after this check. Turning music back on is silent, because the
                            // flag is still false when checked.
                            if (Appcontroller.isMusic)
                            {
                                Appcontroller.ClickSound();
                            }
                            spriteChange.sprite = changeSprite;
                            MusicOn = false;
                            Appcontroller.isMusic = false;
                        }
                        else
                        {
                            if (Appcontroller.isMusic)
                            {
                                Appcontroller.ClickSound();
                            }
                            spriteChange.sprite = defaultSprite;
                            MusicOn = true;
                            Appcontroller.isMusic = true;
                        }

                    }
                }
                else if (btnType == 4)
                {
                    if (Appcontroller.isMusic)
                    {
                        Appcontroller.ClickSound();
                    }
                    string url = "market://details?id=com.PrileTro.SuperMarketGirl";
                    Application.OpenURL(url);
                }
                else if (btnType == 5)
                {
                    if (Appcontroller.isMusic)
                    {
                        Appcontroller.ClickSound();
                    }
                    string url = "market://details?id=com.PrileTro";
                    Application.OpenURL(url);
                }
                // Set for any hit, whatever btnType is. It is cleared when the touch ends or is
                // cancelled, which lets the next tap's Began phase pass the check again.
                detected = true;

            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if (detected)
                {
                    detected = false;
                }
            }
        }
    }
    
}
