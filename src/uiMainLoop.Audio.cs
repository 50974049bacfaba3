/*
 * Plays background music for the UI. AudioInit clears the song state, sets the global listener
 * volume and hands a volume config path to setVolumeLevelFromTextFile. AudioUpdate starts the
 * PlayNewSong coroutine whenever ui.songPlaying is false and the UI state allows music. The
 * coroutine raises that flag, loads a fixed clip for the first song and a random one after that,
 * plays it, waits for the clip's length and then clears the flag.
 */
using UnityEngine;
using System.Collections;
using System;
using Ionic.Zip;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 0618

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Resetting songsPlayed to zero makes the next PlayNewSong load the fixed opening clip.
    /// </summary>
    void AudioInit()
    {
        ui.songPlaying = false;
        ui.songsPlayed = 0;

        AudioListener.volume = 0.25f; // this volume is applied on all audio (our multiple audio sources)

        // The path starts from the parent folder of Application.dataPath, and
        // custdata/uivolume.txt is added to it.
        string configfilepath = Application.dataPath + "/../";
        configfilepath += "/custdata/uivolume.txt";
        setVolumeLevelFromTextFile( configfilepath );

        
    }
    void AudioUpdate()
    {
        // Music is held back in the developer state and while the main-menu transition timer is
        // under 2.5 seconds.
        bool canPlay = true;
        if (ui.currState == uiState.developer)
        {
            canPlay = false;
        }
        if (ui.currState == uiState.mainMenu && ui.uiTransitionCountUpTimer < 2.50f)
        {
            canPlay = false;
        }
        if (canPlay && ui.songPlaying == false)
        {
            StartCoroutine(PlayNewSong());
        }
    }
    IEnumerator PlayNewSong()
    {
        // The flag is set before the first yield, so later AudioUpdate calls see it and start no
        // second coroutine.
        ui.songPlaying = true;
        // Clearing the clip first leaves the previous song unreferenced, so UnloadUnusedAssets can
        // release it.
        GetComponent<AudioSource>().clip = null;
        Resources.UnloadUnusedAssets();
        if (ui.songsPlayed == 0)
        {
            GetComponent<AudioSource>().clip = Resources.Load("sound/songs/JupiterShortFinale") as AudioClip;
        } else {
            // The integer overload excludes the maximum, so songint is 1 to 12.
            int songint = UnityEngine.Random.Range(1, 13);
            string clippath = "sound/songs/bensound-anewbeginning";
            if (songint == 1)
            {
                clippath = "sound/songs/bensound-anewbeginning";
            }
            if (songint == 2)
            {
                clippath = "sound/songs/bensound-badass";
            }
            if (songint == 3)
            {
                clippath = "sound/songs/bensound-dubstep";
            }
            if (songint == 4)
            {
                clippath = "sound/songs/bensound-epic";
            }
            if (songint == 5)
            {
                clippath = "sound/songs/bensound-goinghigher";
            }
            if (songint == 6)
            {
                clippath = "sound/songs/bensound-groovyhiphop";
            }
            if (songint == 7)
            {
                clippath = "sound/songs/bensound-happyrock";
            }
            if (songint == 8)
            {
                clippath = "sound/songs/bensound-house";
            }
            if (songint == 9)
            {
                clippath = "sound/songs/bensound-moose";
            }
            if (songint == _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE)
            {
                clippath = "sound/songs/bensound-retrosoul";
            }
            if (songint == 11)
            {
                clippath = "sound/songs/bensound-rumble";
            }
            if (songint == 12)
            {
                clippath = "sound/songs/bensound-straight";
            }
            GetComponent<AudioSource>().clip = Resources.Load(clippath) as AudioClip;

        }



        if (GetComponent<AudioSource>().isPlaying == false)
        {
            GetComponent<AudioSource>().Play();
        }

        ui.songsPlayed = ui.songsPlayed + 1;



        // When the clip's length has passed, the flag clears and the next AudioUpdate starts
        // another song.
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        ui.songPlaying = false;
    }


}
