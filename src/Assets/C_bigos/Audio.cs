/*
 * Starts the Background clip on the music source when the scene starts, and plays one-shot effects
 * through a second source when asked.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    [Header("----------- Source ----------")]
    [SerializeField] AudioSource musicSource;
    [SerializeField] AudioSource SFXSource;

    [Header("----------- Clip ----------")]
    public AudioClip Background;

    private void Start()
    {
        musicSource.clip = Background;
        musicSource.Play();
    }
    public void PlaySFX(AudioClip clip)
    {
        SFXSource.PlayOneShot(clip);
    }
}
