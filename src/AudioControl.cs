/*
 * Plays background music tracks in random order and saves the current track index and playback
 * time in PlayerPrefs. A later instance can then resume the same track where it left off. Start
 * applies a stored mute choice and resumes the saved track; Update picks a new track when none is
 * playing, saves the time while playing, and pauses when stop is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioControl : MonoBehaviour 
{
    public List<AudioClip> Music = new List<AudioClip>();
    public AudioSource audioSource;
    public float play;
    public float play2;

    public bool StartScene;
    public bool stop;
    public bool pause;

	void Start () 
    {
	    // In scenes 1 and 2, a stored Valume_Mucis of 1 mutes all audio and sets pause, which
	    // keeps Update from starting new tracks.
	    if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            if (PlayerPrefs.GetInt("Valume_Mucis") == 1)
            {
                AudioListener.volume = 0;
                pause = true;
            }
            else
            {
                AudioListener.volume = 1;
                pause = false;
            }
        }

        // Resumes only when a track was saved before and this is not the start scene; IdMusic must
        // be a valid index into Music.
        if (PlayerPrefs.GetInt("LoadLastMusic") == 1 && !StartScene)
        {
            Debug.Log("Test");
            int numMucis = PlayerPrefs.GetInt("IdMusic");
            audioSource.clip = Music[numMucis];
            audioSource.time = PlayerPrefs.GetFloat("TimeMusic");
            audioSource.Play();
        }
	}
    void Update()
    {
        play = PlayerPrefs.GetFloat("TimeMusic");
        play2 = audioSource.time;

        if (!stop)
        {
            if(!pause)
            {
                if (!audioSource.isPlaying)
                {
                    // Integer Random.Range excludes the upper bound, so any index from 0 to Count
                    // - 1 can be picked, including the track that just ended.
                    int numMucis = Random.Range(0, Music.Count);
                    audioSource.clip = Music[numMucis];
                    PlayerPrefs.SetInt("LoadLastMusic", 1);
                    PlayerPrefs.SetInt("IdMusic", numMucis);
                    audioSource.time = 0;
                    audioSource.Play();
                }
                else
                {
                    if (PlayerPrefs.GetFloat("TimeMusic") != audioSource.time)
                    {
                        PlayerPrefs.SetFloat("TimeMusic", audioSource.time);
                    }
                }
            }
        }
        else
        {
            // Stopping pauses the source and sets pause, so playback stays off after stop is
            // cleared until pause is reset. While paused, the time is saved every frame.
            if (audioSource.isPlaying)
            {
                audioSource.Pause();
                pause = true;
            }
            else
            {
                PlayerPrefs.SetFloat("TimeMusic", audioSource.time);
            }
        }        
    }
}
