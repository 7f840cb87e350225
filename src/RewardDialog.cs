/*
 * Shows a coin reward each time it is enabled and pays it out when it is closed. On enable, the
 * amount is chosen from either the stored mini-games total or the fixed video reward and shown as
 * "+N". Closing through the x button, the background collider or Escape (when
 * Comunication.Chartboost is not set) credits the amount through CoinsController.IncreaseCoins
 * before DialogsOff.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RewardDialog : MonoBehaviour {
    public Transform ControlDialogs;

    public Transform xButton;

    public Transform bckCollider;

    public Transform coinsController;

    public TextMesh coinsAmount;
  
    Transform tempTransform;

    /// <summary>
    /// Fixed in OnEnable and read again when the dialog is closed, so the amount shown is the
    /// amount paid.
    /// </summary>
    int reward;

    // Use this for initialization

    void OnEnable () {

        // The mini-games total is consumed here: it and the flag are reset, so reopening the
        // dialog later falls back to the video reward.
        if (ConstSet.miniGamesReward) {
            reward = ConstSet.coinsfromminigames;

            ConstSet.coinsfromminigames = 0;
            ConstSet.miniGamesReward = false;
        }
        else {
            reward = ConstSet.watchedVideoCoinsReward;
        }
        
        // For example, a mini-games total of 15 shows "+15" and leaves coinsfromminigames at 0.
        coinsAmount.text = "+" + reward.ToString();

        SoundController.sc.PlaySound(30);
    }
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
		{	
			if(Comunication.Chartboost)
			{
				GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}
			else
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				XButtonClicked();
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			tempTransform=null;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==xButton)
				{
					tempTransform=xButton;
				}

				if(hit.transform==bckCollider)
				{
					tempTransform=bckCollider;
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}

					// Tapping the background collider pays out and closes exactly like the x
					// button.
					if(hit.transform==bckCollider)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
				}
			}
		}	
	}

	void XButtonClicked() {

        // Coins are credited before DialogsOff runs.
        coinsController.GetComponent<CoinsController>().IncreaseCoins(reward);

        ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
