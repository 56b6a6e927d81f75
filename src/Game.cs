/*
 * Exposes the game's sounds and restart button through a static Instance assigned in Awake;
 * one-shot sounds restart on each call, and the two looping ones are switched by a SoundplayerLoop
 * value.
 */
using UnityEngine;

public enum SoundplayerLoop
{
    Play,
    Stop
}

public class Game : MonoBehaviour
{
    public static Game Instance;

    public AudioSource startSound;
    public AudioSource burpSound;
    public AudioSource loopSound;
    public AudioSource drinkSound;
    public GameObject restartButton;

    private void Awake()
    {
        Instance = this;
    }

    public void PlayStartSound()
    {
        startSound.Play();
    }

    public void PlayBurpSound()
    {
        burpSound.Play();
    }

    public void PlayLoopSound(SoundplayerLoop state)
    {
        PlayLoop(loopSound, state);
    }

    public void PlayDrinkSound(SoundplayerLoop state)
    {
        PlayLoop(drinkSound, state);
    }

    /// <summary>
    /// Play is skipped while the source is already playing, so a Play request sent every frame
    /// keeps the sound going instead of restarting it.
    /// </summary>
    void PlayLoop(AudioSource source, SoundplayerLoop state)
    {
        if (state == SoundplayerLoop.Stop)
        {
            source.Stop();
        }
        else if (!source.isPlaying)
        {
            source.Play();
        }
    }

    public void ToggleRestart(bool show)
    {
        restartButton.SetActive(show);
    }
}
