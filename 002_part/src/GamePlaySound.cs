using UnityEngine;

/// <summary>
/// Holds the game-play sound's AudioSource; the menu's sound button stops and plays it.
/// </summary>
public class GamePlaySound : MonoBehaviour
{
    static AudioSource sound;

    void Awake()
    {
        sound = GetComponent<AudioSource>();
        if (!Appcontroller.isSound)
            StopSound();
    }

    public static void StopSound()
    {
        sound.Stop();
    }

    public static void PlaySound()
    {
        sound.Play();
    }
}
