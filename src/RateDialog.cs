/*
 * Shows a three-smiley rating dialog. Taps are confirmed by raycasting on press and on release and
 * comparing the two hits. The happy smiley goes on to the second rating dialog through
 * ControlFlow.DialogRate2. The sad and neutral smileys, the x button and Escape log a debug line
 * and close the dialog through DialogController.DialogsOff. While Comunication.Chartboost is set,
 * Escape sends SkloniChartboost instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RateDialog : MonoBehaviour {
	public Transform ControlDialogs;

	public Transform xButton;

	public Transform SmileySad;

	public Transform SmileyNeutral;

	public Transform SmileyHappy;
	Transform tempTransform;


	// Use this for initialization

	void Start () {
		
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

				if(hit.transform==SmileySad)
				{
					tempTransform=SmileySad;
				}

				if(hit.transform==SmileyNeutral)
				{
					tempTransform=SmileyNeutral;
				}

				if(hit.transform==SmileyHappy)
				{
					tempTransform=SmileyHappy;
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// A release on any other transform than the pressed one does nothing, which lets a
				// drag cancel the choice.
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						InterstitialOn();
					}

					// The sad and neutral smileys take the same path as the x button, so only the
					// happy smiley leads to the rating flow.
					if(hit.transform==SmileySad)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						InterstitialOn();
					}

					if(hit.transform==SmileyNeutral)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						InterstitialOn();
					}

					if(hit.transform==SmileyHappy)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						Rate();
					}
				}
			}
		}	
	}

	void InterstitialOn()
	{
		Debug.Log("Zovi Reklame iz Kommunikacije");

		XButtonClicked();
	}

	void Rate()
	{
		// Reaches ControlFlow through the MediatorAnimatorController on the main camera rather
		// than through a field, and does not call XButtonClicked itself.
		Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().DialogRate2();

		Debug.Log("Zovi Rate iz Kommunikacije");
	}

	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
