/*
 * Runs the living room screen: it turns taps on scene objects into actions, shows or hides Kovceg
 * by video availability, handles the Escape key and shows a need bubble on a timer. A tap is
 * detected by a physics raycast on press and again on release, and it acts only when both hit the
 * same registered transform, which is kept in tempTransform. OnEnable and OnApplicationPause hide
 * Kovceg and ask the Comunication object to check for videos. VideosChecked reads
 * ConstSet.hasVideo to show or hide Kovceg again. Outside the tutorial, Kovceg also counts as a
 * tap target.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LivingRoomMain : MonoBehaviour
{
    public Transform[] gameConsoleButtons;
    public Transform[] dentistConsoleButtons;
    public Transform ControlFlowTransform;
    public Transform ControlRoomDecor;
    public Transform EnergyControllerTrans;
    public GameObject Kovceg;
    /// <summary>
    /// The next Time.time at which bubbles are checked; zero means the timer has not been set since
    /// OnEnable.
    /// </summary>
    private float checkTimeForBubbles = 0f;
    /// <summary>
    /// Seconds between bubble checks.
    /// </summary>
    private float stepForBubblesCheck = 10f;

    //-----------------------------------------------------------
    public Transform ControlBubbles;
    /// <summary>
    /// The transform hit on mouse press; a release acts only if it hits this same transform.
    /// </summary>
    private Transform tempTransform;
    //-----------------------------------------------------------

    void OnEnable()
    {
        // Resetting to zero makes the first Update set the timer without showing a bubble, so no
        // bubble appears sooner than ten seconds after enabling.
        checkTimeForBubbles = 0f;
        ControlRoomDecor.GetComponent<DressLiving>().SetNewElementsBadgeMainInterface();	//Dress

        if (!EnergyControllerTutorial.isTutorial)
        {
            // Kovceg stays hidden until VideosChecked finds ConstSet.hasVideo true.
            DeaktivirajKovceg();
            CheckForVideos();
        }
    }

    private void CheckForVideos()
    {
        // The message is skipped when no object named Comunication exists in the scene.
        if(GameObject.Find("Comunication")!=null)
        {
            GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
        }
    }

    public void VideosChecked()
    {
        if(ConstSet.hasVideo)
        {
            AktivirajKovceg();
            Debug.Log("Aktiviraj kovceg");
        }
        else
        {
            DeaktivirajKovceg();
            Debug.Log("Deaktiviraj kovceg");
        }
    }

    private void ClickedOnPresent()
    {
        ControlFlowTransform.GetComponent<ControlFlow>().DialogWatchVideoForCoins();
    }

    void OnApplicationPause(bool paused)
    {
        // Runs only on resume, repeating the OnEnable check so Kovceg follows video availability
        // after the app returns.
        if(!paused && !EnergyControllerTutorial.isTutorial)
        {
            DeaktivirajKovceg();
            CheckForVideos();
        }
    }

    private void DeaktivirajKovceg()
    {
        Kovceg.SetActive(false);
    }

    private void AktivirajKovceg()
    {
        Kovceg.SetActive(true);
    }

    private void CheckAndShowBubble()
    {
        // Only the first true flag in this order is shown: Sick, Piss, Hungry, Tired, Bored. For
        // example, hungry and tired together shows only Hungry.
        if (ConstSet.isSick)
        {
            // global:: is needed because the ControlBubbles field hides the ControlBubbles type
            // name inside this class.
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Sick);
        }
        else if (ConstSet.isGonnaPiss)
        {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Piss);
        }
        else if (ConstSet.isHungry)
        {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Hungry);
        }
        else if (ConstSet.isTired)
        {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Tired);
        }
        else if (ConstSet.isBored)
        {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Borred);
        }
    }

    private void HideBubble()
    {
        ControlBubbles.GetComponent<ControlBubbles>().HideAllBubbles();
    }

    private void GameConsoleClicked()
    {
        // While ConstSet.isSick is set, mini games are blocked: the bubbles are hidden and the
        // sick dialog opens instead.
        if (!ConstSet.isSick)
        {
            if (GameObject.Find("Comunication") != null)
            {
                GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Ulazi u Mini Games sa konzole");
            }

            ControlFlowTransform.GetComponent<ControlFlow>().FullScreenMiniGames();
        }
        else if (ConstSet.isSick)
        {
            HideBubble();
            ControlFlowTransform.GetComponent<ControlFlow>().DialogToSick();
        }      
    }

    private void DentistConsoleClicked()
    {
        // Stopping first restarts the half-second wait, so several quick taps lead to one scene
        // load after the last tap.
        StopCoroutine("Dentist");
        StartCoroutine("Dentist");

        Debug.Log("kliknuta konzola " + Time.time);
    }

    IEnumerator Dentist()
    {
        yield return new WaitForSeconds(0.5f);

        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Ordinacija sa konzole");
        }

        // Loads the scene at build index 2 after the delay and the log message.
        SceneManager.LoadScene(2);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // While Comunication.Chartboost is true, Escape only sends SkloniChartboost. Otherwise
            // it quits only when no dialog is open.
            if(Comunication.Chartboost == true)
            {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
            else if (ConstSet.dialogActive == false)
            {
                // Saving and scheduling notifications must come before Application.Quit.
                EnergyControllerTrans.GetComponent<EnergyController>().SaveOnExit();
                EnergyControllerTrans.GetComponent<EnergyController>().ScheduleNotifications();
                Application.Quit();
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Cleared on every press, so a press that misses all targets leaves nothing for the
            // release to match.
            tempTransform = null;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
			if (Physics.Raycast(ray,out hit))
            {
                // If a transform is in more than one list, the later check wins: dentist buttons
                // override game buttons, and Kovceg overrides both.
                for (int i = 0; i < gameConsoleButtons.Length; i++)
                {
                    if (hit.transform == gameConsoleButtons[i])
                    {
                        tempTransform = gameConsoleButtons[i];
                    }
                }

                for (int x = 0; x < dentistConsoleButtons.Length; x++)
                {
					if (hit.transform == dentistConsoleButtons[x])
                    {
                        tempTransform = dentistConsoleButtons[x];
                    }
                }

                if (!EnergyControllerTutorial.isTutorial)
				{
					if(hit.transform==Kovceg.transform)
					{
						tempTransform=Kovceg.transform;
					}
				}
            }
        }
        //---------------------Touch Up--------------------
        else if (Input.GetMouseButtonUp(0))
        {
            // Because this is an else-if, a release in the same frame as a press is ignored.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

			if (Physics.Raycast(ray,out hit))
            {
                // Acts only when the release hits the transform recorded on press. For example,
                // pressing a game console button and releasing on Kovceg does nothing.
                if (hit.transform == tempTransform) 
                {
                    for (int i = 0; i < gameConsoleButtons.Length; i++)
                    {
                        if (hit.transform == gameConsoleButtons[i])
                        {
                            SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                            GameConsoleClicked();
                        }
                    }

                    for (int x = 0; x < dentistConsoleButtons.Length; x++)
                    {
						if (hit.transform == dentistConsoleButtons[x])
                        {
                            SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                            DentistConsoleClicked();
                        }
                    }

                    // Kovceg taps are ignored during the tutorial, as in the press handler.
                    if (!EnergyControllerTutorial.isTutorial)
					{
						if(hit.transform==Kovceg.transform)
						{
							ClickedOnPresent();
						}
					}
                }
            }
        }


        //Pokazati Bubble sa necim sto treba da se odradi
        if (checkTimeForBubbles < Time.time)
        {
            // Skipped on the first pass, while the timer is still zero.
            if (checkTimeForBubbles != 0f)
            {
                CheckAndShowBubble();
            }
            // Example: if enabled at Time.time 5, the first Update sets 15. The first bubble check
            // runs just after 15 and sets the timer to about 25.
            checkTimeForBubbles = Time.time + stepForBubblesCheck;
        }
    }
}
