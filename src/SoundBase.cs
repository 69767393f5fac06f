using UnityEngine;

/// <summary>
/// The game's sounds, played through the AudioSource beside it.
/// </summary>
public class SoundBase : MonoBehaviour
{
    public static SoundBase Instance;
    public AudioClip click;

    private void Awake()
    {
        SoundBase.Instance = this;
    }
}
