/*
 * Shows at most one modal dialog at a time from the dialogs array and records in
 * ConstSet.dialogActive whether one is open. ShowDialog first pauses animation waiting and
 * listening, hides every dialog, then enables the entry chosen by the enum. DialogsOff hides them
 * all again and restores Time.timeScale to 1.
 */
using UnityEngine;
using System.Collections;

public class DialogController : MonoBehaviour
{

    /// <summary>
    /// Array slots follow the enum order for Rate1 through TryThese (0–10) and for Overwrite
    /// through Carrot (12–19). AfterInAPP is mapped to slot 11, and GamesReward has no case, so
    /// asking for it only hides every dialog and leaves dialogActive false.
    /// </summary>
    public enum type
    {
        Rate1,
        Rate2,
        ToTired,
        NotEnoughCoins,
        LockedUntilLvl,
        WatchVideoForCoins,
        RewardFBVideoTWVK,
        SpecialOffers,
        VolumeAndroid,
        MicrophoneIOS,
        TryThese,
        GamesReward,
        Overwrite,
        AreYouSureToLoad,
        ErrorSavingGame,
        CheckInternetConn,
        SuccessfulSave,
        NotifPermission,
        ToSick,
        Carrot,
        AfterInAPP
    }

    /// <summary>
    /// This needs at least 20 entries in the slot order used by ShowDialog; any later entries are
    /// only ever hidden.
    /// </summary>
    public GameObject[] dialogs;
    public GameObject avatarRootParent;

    void Start()
    {

        if (!EnergyControllerTutorial.isTutorial)
        {
        }
    }
    public void ShowDialog(type dialog)
    {
        AnimController.AnimCtrl.StopWaiting();
        AnimController.AnimCtrl.ForbidListening();
        // All dialogs are hidden first, so a dialog that was already open is replaced rather than
        // stacked.
        for (int i = 0; i < dialogs.Length; i++)
        {
            dialogs[i].SetActive(false);
        }
        // The flag is reset here and set again only by a matching case, so an unmapped type ends
        // with the flag false.
        ConstSet.dialogActive = false;
        // Every dialog except SpecialOffers stops all sounds after a short delay. The coroutine is
        // started by name, so it must keep the name StopSounds.
        if (dialog != type.SpecialOffers) StartCoroutine("StopSounds");
       

        Debug.Log("ShowDialog : " + dialog.ToString());

        switch (dialog)
        {
            case type.Rate1:
                dialogs[0].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.Rate2:
                dialogs[1].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.ToTired:
                dialogs[2].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.NotEnoughCoins:
                dialogs[3].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.LockedUntilLvl:
                dialogs[4].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.WatchVideoForCoins:
                dialogs[5].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.RewardFBVideoTWVK:
                dialogs[6].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.SpecialOffers:
                dialogs[7].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.VolumeAndroid:
                dialogs[8].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.MicrophoneIOS:
                dialogs[9].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.TryThese:
                dialogs[10].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.AfterInAPP:
                dialogs[11].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.Overwrite:
                dialogs[12].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.AreYouSureToLoad:
                dialogs[13].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.ErrorSavingGame:
                dialogs[14].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.CheckInternetConn:
                dialogs[15].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.SuccessfulSave:
                dialogs[16].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.NotifPermission:
                dialogs[17].SetActive(true);
                ConstSet.dialogActive = true;
                break;

            case type.ToSick:
                dialogs[18].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            case type.Carrot:
                dialogs[19].SetActive(true);
                ConstSet.dialogActive = true;
                break;
            
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the sounds are not stopped
    /// until time runs again.
    /// </summary>
    IEnumerator StopSounds()
    {
        yield return new WaitForSeconds(0.2f);
        SoundController.sc.StopSounds();
    }

    public void DialogsOff()
    {
        Debug.Log("DialogsOff");
        for (int i = 0; i < dialogs.Length; i++)
        {
            dialogs[i].SetActive(false);
        }
        ConstSet.dialogActive = false;
        // Time.timeScale is restored to 1 without checking anything else, so closing a dialog
        // always resumes scaled time.
        Time.timeScale = 1;
        if (avatarRootParent.activeInHierarchy)
        {
        }
    }
}
