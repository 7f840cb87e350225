/*
 * Offers a coin reward for watching a video. Each time it is enabled it shows
 * ConstSet.watchedVideoCoinsReward in coinsAmount. Escape or the x button closes it through
 * DialogController.DialogsOff. The watch button sends PustiVideoReklame to the Comunication object
 * and leaves the dialog open. Mouse taps must press and release on the same collider.
 */
using UnityEngine;

public class WatchVideoForCoinsDialog : MonoBehaviour {
	
	public Transform ControlDialogs;
	public Transform xButton;
	public Transform watchButton;
	public TextMesh coinsAmount;
	
	
	private Transform tempTransform;
	
	/// <summary>
	/// OnEnable runs every time the dialog is shown, so the displayed amount follows the current
	/// value of watchedVideoCoinsReward.
	/// </summary>
	void OnEnable () {
		coinsAmount.text = ConstSet.watchedVideoCoinsReward.ToString();
	}

    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Comunication.Chartboost == true)
            {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
            else
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                XButtonClicked();
            }
        }
    

		// Click and drop
		if (Input.GetMouseButtonDown(0)) 
		{
			// Reset
			tempTransform = null;
			
			// Ray
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray,out hit))
			{
				// xButton click
				if (hit.transform == xButton)
				{
					tempTransform = xButton;
				}	
				
				// watchButton click
				if (hit.transform == watchButton)
				{
					tempTransform = watchButton;
				}	
			}
		}
		else if (Input.GetMouseButtonUp(0)) 
		{
			// Ray
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// A release counts only if it hits the collider that tempTransform recorded when the
			// mouse was pressed.
			if (Physics.Raycast(ray,out hit))
			{
				// temp
				if (hit.transform == tempTransform)
				{
					// xButton
					if (hit.transform == xButton)
					{
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}	
					
					// watchButton
					if (hit.transform == watchButton)
					{
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						WatchVideo();
					}	
				}
			}

		}

	
	
	}

    void WatchVideo()
    {
		// If no object named Comunication exists, the tap does nothing.
		if (GameObject.Find ("Comunication") != null) {
			GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
		}
    }
	
	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
