/*
 * Tests the actions that reach AudioManager and AudioSource. Music builds the manager with its
 * tracks and returns the AudioSource that RequireComponent added. The asserts read the stub's
 * clip, volume and isPlaying.
 */
using UnityEngine;
using Xunit;

public class AudioTests
{
    private static AudioSource Music(params AudioClip[] tracks) =>
        Stage.Object("AudioManager").Add<AudioManager>("backgroundTracks", tracks).GetComponent<AudioSource>();

    [Fact]
    public void ChangesTheBackgroundTrack()
    {
        GameObject button = Stage.Button();
        var tracks = new[] { new AudioClip(), new AudioClip() };
        AudioSource music = Music(tracks);
        button.Add<ActionChangeBackgroundMusic>("index", 1);

        button.Click();

        Assert.Same(tracks[1], music.clip);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void FadesTheMusicInThenOut()
    {
        GameObject button = Stage.Button();
        AudioSource music = Music(new AudioClip());
        var fade = button.Add<ActionFadeBackgroundMusic>("startAndStop", true, "fadingTime", 1f);

        button.Click();
        Assert.True(music.isPlaying);
        // Right after the click the fade is only part way, between 0.1 and 0.9.
        Assert.InRange(music.volume, 0.1f, 0.9f);
        Stage.Steps(4);
        // FadeIn ends by setting the volume to exactly 1, so an exact compare holds once the
        // one-second fade has run out.
        Assert.Equal(1, music.volume);

        fade.startAndStop = false;
        button.Click();
        Stage.Steps(4);
        // FadeOut likewise ends at exactly 0 and calls Stop, which clears isPlaying.
        Assert.Equal(0, music.volume);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void PlaysASoundEffect()
    {
        GameObject button = Stage.Button();
        AudioSource source = button.AddComponent<AudioSource>();
        var clip = new AudioClip();
        button.Add<ActionPlaySoundEffect>("audioClip", clip);

        button.Click();

        Assert.Same(clip, source.clip);
        Assert.True(source.isPlaying);
    }
}
