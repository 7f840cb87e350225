/*
 * Plays and stops AudioSources by slot index through a single instance that survives scene loads,
 * and keeps soundOn as a flag for whether a sound is playing. In scene 1 it finds the microphone
 * control, and while that control reports recording, play requests are ignored.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundController : MonoBehaviour
{

    public AudioSource[] Sounds;

    // Slots of Sounds that nothing else uses.
    public static class MusicLoops
    {
        public const int EntrySceneTheme = 32;
    }

    public enum Sound { teeth_broken = 42, dentrist_caries = 43, dentrist_corrosion = 56, dentrist_dirt = 61 }

    public static SoundController sc;

    public MicControlC miccc;

    public bool soundOn;

    void OnLevelWasLoaded(int lvl)
    {
        if (lvl == 1)
        {
            miccc = Camera.main.GetComponent<MediatorAnimatorController>().KontrolaMikrofona.GetComponent<MicControlC>();
        }
    }

    /// <summary>
    /// The first instance persists across scenes and is exposed as sc; later copies destroy
    /// themselves.
    /// </summary>
    void Awake()
    {
        if (sc == null)
        {
            DontDestroyOnLoad(this.gameObject);
            sc = this;
        }
        else if (sc != this)
        {
            Destroy(this.gameObject);
        }
    }

    public void PlaySound(int soundIndex)
    {
        if (SceneManager.GetActiveScene().buildIndex == 1 && miccc != null && miccc.VratiDaLiSnima())
        {
            return;
        }

        if (Sounds[soundIndex] != null)
        {
            Sounds[soundIndex].Play();
            // Restarted on each play, so soundOn follows the clip length of the latest sound only.
            StopCoroutine("SoundIsOn");
            StartCoroutine("SoundIsOn", Sounds[soundIndex].clip.length);
        }
    }

    IEnumerator SoundIsOn(float time)
    {
        soundOn = true;
        yield return new WaitForSeconds(time);
        soundOn = false;
    }

    public void PlayLoopSound(int soundIndex)
    {
        if (SceneManager.GetActiveScene().buildIndex == 1 && miccc != null && miccc.VratiDaLiSnima())
        {
            return;
        }

        // A loop that is already playing is not restarted.
        if (Sounds[soundIndex] != null && !Sounds[soundIndex].isPlaying)
        {
            Sounds[soundIndex].Play();
        }

        soundOn = true;
    }

    public void StopLoopSound(int soundIndex)
    {
        if (Sounds[soundIndex] != null)
        {
            Sounds[soundIndex].Stop();
        }
        soundOn = false;
    }

    public void StopSounds()
    {
        for (int i = 0; i < Sounds.Length; i++)
        {
            if (Sounds[i] != null)
            {
                Sounds[i].Stop();
            }
        }
        soundOn = false;
    }

    /// <summary>
    /// Only clears the flag; no AudioSource is stopped here.
    /// </summary>
    public void StopAllSounds()
    {
        soundOn = false;
    }

    public void StopCharacterSounds()
    {
        // Slots silenced as character sounds.
        int[] sounds = { 1, 2, 3, 4, 10, 11, 12, 13, 14, 15, 16, 20, 22, 25, 26, 27, 29, 41, 45, 46, 47, 48, 49, 50, 51, 52, 53 };
        for (int i = 0; i < sounds.Length; i++)
        {
            if (Sounds[sounds[i]] != null)
            {
                Sounds[sounds[i]].Stop();
            }
        }

        soundOn = false;
    }
}
