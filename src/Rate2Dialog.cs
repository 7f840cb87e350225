/*
 * Shows a rating prompt with x, OK and No buttons. Taps are confirmed by matching the transforms
 * raycast on press and on release. OK sends Rate to the Comunication object when that object
 * exists, then closes the dialog. The x button, No and Escape all go through InterstititalOn,
 * which only closes the dialog through DialogController.DialogsOff. While Comunication.Chartboost
 * is set, Escape sends SkloniChartboost instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Rate2Dialog : MonoBehaviour {
    public Transform ControlDialogs;

    public Transform xButton;

    public GameObject wouldYouLikeToRateAndroid;

    public GameObject wouldYouLikeToRateiOS;

    public GameObject wouldYouLikeToRateWindows;

    public Transform okButton;
    public Transform noButton;

    Transform tempTransform;

    // Use this for initialization

    void OnEnable () {

        // All three variants are hidden first, so only the Android one is visible afterwards, on
        // every platform.
        wouldYouLikeToRateAndroid.SetActive(false);
        wouldYouLikeToRateiOS.SetActive(false);
        wouldYouLikeToRateWindows.SetActive(false);

        wouldYouLikeToRateAndroid.SetActive(true);
	}

    void Start() {

    }

    // Update is called once per frame
    void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
		{	if(Comunication.Chartboost)
			{
				GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}
			else
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				InterstititalOn();
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			// If several of the checks below match, the last match wins; reset here so that a miss
			// leaves nothing armed.
			tempTransform=null;

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==xButton)
				{
					tempTransform=xButton;
				}

				if(hit.transform==okButton)
				{
					tempTransform=okButton;
				}

				if(hit.transform==noButton)
				{
					tempTransform=noButton;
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
						InterstititalOn();
					}
				
					if(hit.transform==okButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						Rate();
					}

					if(hit.transform==noButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						InterstititalOn();
					}
				}
			}
		}	
	}

	void Rate()
	{
		// Guarded so that a scene without the Comunication object still closes the dialog.
		if(GameObject.Find("Comunication")!=null)
		{
			GameObject.Find("Comunication").SendMessage("Rate");
		}

		XButtonClicked();
	}

	void InterstititalOn()
	{

		// Its only effect is closing the dialog, so No and x behave the same as a plain close.
		XButtonClicked();
	}

	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
