/*
 * Offers a trip to the dentist scene when the pet is too sick. Tapping any of the five sick icons
 * plays the close sound and starts a delayed coroutine. After half a second, that coroutine logs
 * an event through the Comunication object if the object exists, calls DialogsOff and loads the
 * scene at build index 2. The x button and Escape only close the dialog; while
 * Comunication.Chartboost is set, Escape sends SkloniChartboost instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class TooSickDialog : MonoBehaviour {

	public Transform ControlDialogs;

	public Transform xButton;

	public Transform sickIcon1;

	public Transform sickIcon2;

	public Transform sickIcon3;

	public Transform sickIcon4;

	public Transform sickIcon5;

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

				// All five icons are armed the same way, so any one of them may be pressed and
				// released to go to the dentist.
				if(hit.transform==sickIcon1)
				{
					tempTransform=sickIcon1;
				}

				if(hit.transform==sickIcon2)
				{
					tempTransform=sickIcon2;
				}

				if(hit.transform==sickIcon3)
				{
					tempTransform=sickIcon3;
				}

				if(hit.transform==sickIcon4)
				{
					tempTransform=sickIcon4;
				}

				if(hit.transform==sickIcon5)
				{
					tempTransform=sickIcon5;
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// The release must hit the transform recorded on press; otherwise no icon or
				// button fires.
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}

					if(hit.transform==sickIcon1)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DentistConsoleClicked();
					}

					if(hit.transform==sickIcon2)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DentistConsoleClicked();
					}

					if(hit.transform==sickIcon3)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DentistConsoleClicked();
					}

					if(hit.transform==sickIcon4)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DentistConsoleClicked();
					}

					if(hit.transform==sickIcon5)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DentistConsoleClicked();
					}
				}
			}
		}	
	}

	void DentistConsoleClicked(){

		// Stopping the named coroutine before starting it means repeated taps within the delay
		// restart the timer instead of queuing several scene loads.
		StopCoroutine("GoToDentist");
		StartCoroutine("GoToDentist");
	}

	IEnumerator GoToDentist() {

		// Uses scaled game time, so the wait is longer if the time scale is lowered.
		yield return new WaitForSeconds(0.5f);

		if(GameObject.Find("Comunication")!=null) {
			GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj","Ordinacija iz Dijaloga");
		}

		// The dialogs are turned off before the scene load is requested.
		XButtonClicked();
		SceneManager.LoadScene(2);
	}

	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
