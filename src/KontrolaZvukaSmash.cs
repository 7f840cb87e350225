/*
 * Plays the AudioSource entries of Zvuci by index; index 5 is started in Start and paused or
 * resumed by the music methods, while ZaustaviZvuk stops every entry including it.
 */
using UnityEngine;

public class KontrolaZvukaSmash : MonoBehaviour
{
    public AudioSource[] Zvuci;

    public void PustiZvuk(int zvuk)
    {
        // Indices 0 and 1 restart on every call; any other index is left alone while it is already
        // playing.
        if (zvuk == 1 || zvuk == 0)
        {
            Zvuci[zvuk].Play();
        }
        else if (!Zvuci[zvuk].isPlaying)
        {
            Zvuci[zvuk].Play();
        }
    }

    public void PustiLoop(int zvuk)
    {
        if (!Zvuci[zvuk].isPlaying)
        {
            Zvuci[zvuk].Play();
        }
    }

    public void ZaustaviLoop(int zvuk)
    {
        Zvuci[zvuk].Stop();
    }

    public void ZaustaviZvuk()
    {
        for (int i = 0; i < Zvuci.Length; i++)
        {
            Zvuci[i].Stop();
        }
    }

    void Start()
    {
        PustiPozadinskuMuziku();
    }

    public void PustiPozadinskuMuziku()
    {
        Zvuci[5].Play();
    }

    public void PauzirajPozadinskuMuziku()
    {
        Zvuci[5].Pause();
    }
}
