/*
 * Shows the mini-game menu. Buttons 1 to 8 load a mini-game scene unless ConstSet.isTired is set.
 * In that case the choice is stored and the too-tired dialog opens, and DrinkedEnergyPotion later
 * loads the stored game. Buttons 9 to 12 only send an OtvoriIgru message. X, back and Escape (with
 * no dialog open) all return to the active room; X and back use press-then-release matching on the
 * same collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniGamesFullScreenInterface : MonoBehaviour
{

    public Transform ControlFlow;

    public Transform xButton;
    public Transform backButton;

    Transform tempTransform;

    /// <summary>
    /// Game chosen while too tired. It stays -1 until then and is read by DrinkedEnergyPotion.
    /// </summary>
    int indexGameClicked = -1;

    /// <summary>
    /// buttonOrderNumber is 1-based and temp = buttonOrderNumber - 1. So button 1 gives temp 0 and
    /// loads scene 3, and button 8 gives temp 7 and loads scene 10.
    /// </summary>
    void ButtonClicked(int buttonOrderNumber)
    {
        int temp = buttonOrderNumber - 1;
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
        Debug.Log("MiniGames full screen interface clicked button : "+temp);
        Debug.Log("Fali loader");
		
		if (temp < 8) {
            if( !ConstSet.isTired ){
                // The LogujFlurryDogadjaj message is sent only if a Comunication object exists;
                // the scene loads either way.
                if (GameObject.Find("Comunication") != null)
                {
                    if (temp == 0)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Bubble Smash");
                    if (temp == 1)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Flappy");
                    if (temp == 2)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz X-O");
                    if (temp == 3)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Spikes");
                    if (temp == 4)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Snake");
                    if (temp == 5)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Watch Out");
                    if (temp == 6)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Jump");
                    if (temp == 7)
                        GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Igrice: Ulaz Banana Mania");
                }
                // ConstSet fields are static, so this flag is still set after the scene load.
                ConstSet.startedMiniGame = true;
                SceneManager.LoadScene(temp+3);
            }else{
                // Nothing loads here. The flag and indexGameClicked let DrinkedEnergyPotion load
                // the chosen game later.
                ConstSet.tooTiredDialogFromMiniGames = true;
                indexGameClicked = temp;
                ControlFlow.GetComponent<ControlFlow>().DialogTooTired();
            }
		}else if (temp == 8) {
            if (GameObject.Find("Comunication") != null) {
                GameObject.Find("Comunication").SendMessage ("OtvoriIgru", "LadyDog");
            }
		}else if (temp == 9) {
            if (GameObject.Find("Comunication") != null) {
                GameObject.Find("Comunication").SendMessage ("OtvoriIgru", "Panda");
            }
		}else if (temp == 10) {
            if (GameObject.Find("Comunication") != null) {
                GameObject.Find("Comunication").SendMessage ("OtvoriIgru", "Pinocchio");
            }
		}else if (temp == 11) {
            if (GameObject.Find("Comunication") != null) {
                GameObject.Find("Comunication").SendMessage ("OtvoriIgru", "Dog");
            }
		}
    
    }
    /// <summary>
    /// Expects indexGameClicked to have been stored by the tired branch of ButtonClicked. It clears
    /// the tired-dialog flag and loads indexGameClicked + 3, the same scene the button would have
    /// loaded.
    /// </summary>
    public void DrinkedEnergyPotion(){
        ConstSet.startedMiniGame = true;
        ConstSet.tooTiredDialogFromMiniGames = false;
        SceneManager.LoadScene(indexGameClicked+3);
    }
	
    void XButtonClicked()
    {
        ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
    }

    /// <summary>
    /// Back has no separate target on this screen and goes to the room like X.
    /// </summary>
    void BackButtonClicked()
    {
        XButtonClicked();
    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && ConstSet.dialogActive==false)
        {
            SoundController.sc.PlaySound(SoundIndex.zvuk_close);

            BackButtonClicked();
        }

        if (Input.GetMouseButtonDown(0))
        {
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == xButton)
                {
                    tempTransform = xButton;
                }
                if (hit.transform == backButton)
                {
                    tempTransform = backButton;
                }
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == tempTransform)
                {
                    if (hit.transform == xButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        XButtonClicked();
                    }
                    if (hit.transform == backButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        BackButtonClicked();
                    }
                }
            }
        }
    }
}
