using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioManager : MonoBehaviour
{
    [Tooltip("Background music tracks")] public AudioClip[] backgroundTracks;

    private AudioSource audioSource;

    // Taken in Awake, since the actions look this manager up in their Start.
    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void ChangeBackgroundMusic(int index)
    {
        audioSource.clip = backgroundTracks[index];
        audioSource.Play();
    }

    /// <summary>
    /// Starts the music if it isn't playing and raises its volume from 0 to 1 over time seconds.
    /// </summary>
    public IEnumerator FadeIn(float time)
    {
        if (!audioSource.isPlaying)
        {
            audioSource.Play();
        }

        for (float elapsed = 0; elapsed < time; elapsed += Time.deltaTime)
        {
            audioSource.volume = elapsed / time;
            yield return null;
        }

        audioSource.volume = 1;
    }

    /// <summary>
    /// Lowers the volume to 0 over time seconds, then stops the music.
    /// </summary>
    public IEnumerator FadeOut(float time)
    {
        float startVolume = audioSource.volume;

        for (float elapsed = 0; elapsed < time; elapsed += Time.deltaTime)
        {
            audioSource.volume = startVolume * (1 - elapsed / time);
            yield return null;
        }

        audioSource.volume = 0;
        audioSource.Stop();
    }
}
