/*
 * Captures the screen with selected objects hidden, saves it as a numbered PNG, loads it back into
 * a material and opens the share screen. TakePicture plays a sound and starts the ScreenShot
 * coroutine, and mozeSlika blocks a second capture until that coroutine ends.
 */
using UnityEngine;
using System.Collections;
using System.IO;


public class ScreenShotController : MonoBehaviour
{
    public GameObject picture;
    public Material takenPic;
    public GameObject[] ObjectsToTurnOffDurringScreenshot;
    string putanja;
    public ControlFlow ctrlFlow;
    bool[] turnOffAndOnn;
    bool mozeSlika = true;
    /// <summary>
    /// Width-to-height ratio of the last loaded shot, readable from other classes.
    /// </summary>
    public static float odnosShareSlika = 0;

    void Start()
    {
        if (!Directory.Exists(ConstSet.path))
        {
            Directory.CreateDirectory(ConstSet.path);
        }

    }

    public void TakePicture()
    {
        if (mozeSlika)
        {
            SoundController.sc.PlaySound(31);
            mozeSlika = false;
            StartCoroutine("ScreenShot");
        }
    }

    /// <summary>
    /// The file number comes from "brojka", is advanced past files that already exist, and is saved
    /// back before the capture.
    /// </summary>
    IEnumerator ScreenShot()
    {
        int brojka;

        if (PlayerPrefs.HasKey("brojka"))
        {
            brojka = PlayerPrefs.GetInt("brojka");
        }
        else
        {
            brojka = 0;
        }

        brojka++;

        TurnOffObjectsDuringScreenshot();
        while (File.Exists(ConstSet.path + "/Photo0" + brojka + ".png"))
            brojka++;

        PlayerPrefs.SetInt("brojka", brojka);

        putanja = ConstSet.path + "/Photo0" + brojka + ".png";

        yield return new WaitForFixedUpdate();

        Resources.UnloadUnusedAssets();

        if (Screen.width < 800)
        {
            // The capture is written under truePath, while the loop below waits for the same name
            // under path, so both must name the same folder.
            Application.CaptureScreenshot(ConstSet.truePath + "/Photo0" + brojka + ".png", 1);
        }
        else
        {
            Application.CaptureScreenshot(ConstSet.truePath + "/Photo0" + brojka + ".png", 1);
        }

        // Polls every two frames until the file appears.
        while (!File.Exists(putanja))
        {
            yield return null;
            yield return null;
        }
        yield return new WaitForSeconds(0.3f);

        string put = string.Empty;

        put = ConstSet.path + "/Photo0" + brojka + ".png";

        TurnOnObjectsAfterScreenshot();

        Texture2D tex = null;

        if (File.Exists(put))
        {
            byte[] fileData = File.ReadAllBytes(put);
            tex = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            tex.LoadImage(fileData);

            int sirina = tex.width;
            int visina = tex.height;

            // 1920×1080 gives about 1.78, so the picture quad becomes about 10.7 by 6.
            float odnos = (float)sirina / (float)visina;

			odnosShareSlika = odnos;
            picture.transform.localScale = new Vector3(6*odnos,6, 0.1f);

            takenPic.mainTexture = tex;

        }

        // Released even when the file could not be read.
        mozeSlika = true;
        ctrlFlow.FullScreenShareImage();

    }

    void TurnOffObjectsDuringScreenshot()
    {
        // Records which objects were active so that only those are turned back on afterwards.
        turnOffAndOnn = new bool[ObjectsToTurnOffDurringScreenshot.Length];
        for (int i = 0; i < ObjectsToTurnOffDurringScreenshot.Length; i++)
        {
            if (ObjectsToTurnOffDurringScreenshot[i].activeInHierarchy)
            {
                turnOffAndOnn[i] = true;
                ObjectsToTurnOffDurringScreenshot[i].SetActive(false);
            }
            else {
                turnOffAndOnn[i] = false;
            }
        }
    }

    void TurnOnObjectsAfterScreenshot()
    {
        for (int i = 0; i < ObjectsToTurnOffDurringScreenshot.Length; i++)
        {
            if (turnOffAndOnn[i])
            {
                ObjectsToTurnOffDurringScreenshot[i].SetActive(true);
            }
        }
    }
}
