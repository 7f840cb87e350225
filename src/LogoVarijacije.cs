/*
 * Shows exactly one of the decaLogo objects, chosen from the saved language string, each time this
 * object is enabled.
 */
using UnityEngine;

public class LogoVarijacije : MonoBehaviour
{
    public GameObject[] decaLogo;

    void OnEnable()
    {
        // A missing key reads as Engleski; it and any unlisted value show index 4, so decaLogo
        // needs at least five entries.
        string jezik = PlayerPrefs.GetString("language", "Engleski");
        if (jezik == "Arapski")
        {
            UpaliDete(0);
        }
        else if (jezik == "Francuski")
        {
            UpaliDete(1);
        }
        else if (jezik == "Portugalski")
        {
            UpaliDete(2);
        }
        else if (jezik == "Ruski")
        {
            UpaliDete(3);
        }
        else
        {
            UpaliDete(4);
        }
    }

    void UpaliDete(int broj)
    {
        for (int i = 0; i < decaLogo.Length; i++)
        {
            decaLogo[i].SetActive(false);
        }
        decaLogo[broj].SetActive(true);
    }
}
