using UnityEngine;

/// <summary>
/// MusicController plays the game's interface sounds. Awake sets the static Instance that the
/// screens call.
/// </summary>
public class MusicController : MonoBehaviour
{
    public static MusicController Instance;

    public AudioSource buttonSound;
    public AudioSource powerUpSound;

    void Awake()
    {
        Instance = this;
    }

    public void PlayButtonSound()
    {
        buttonSound.Play();
    }

    public void PlayPowerUpSound()
    {
        powerUpSound.Play();
    }
}
