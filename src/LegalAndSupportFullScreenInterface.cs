/*
 * Opens support and legal pages. Numbered buttons start a delayed coroutine that messages the
 * object named Comunication or, for credits, switches screens through ControlFlow. Escape and back
 * go to settings, X to the room.
 */
using UnityEngine;
using System.Collections;

public class LegalAndSupportFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	public Transform xButton;
	public Transform backButton;
	private Transform tempTransform;
	
	private void ButtonClicked(int buttonOrderNumber)
	{
		int index = buttonOrderNumber - 1;
		// Stopping by name before starting means rapid taps leave only the last pending choice;
		// stopping by name works because the coroutine is also started by name.
		StopCoroutine("Button");
		StartCoroutine("Button", index);
	}

	IEnumerator Button(int buttonindex)
	{
		// The sound and the action run 0.2 seconds after the tap.
		yield return new WaitForSeconds(0.2f);
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		// Button 1 maps to contact, 2 to privacy, 3 to credits and 4 to FAQ; any other number does
		// nothing.
		switch(buttonindex)
		{
			case 0:
				ContactUs();
				break;
			case 1:
				PrivacyP();
				break;
			case 2:
				Credits();
				break;
			case 3:
				FAQ();
				break;
			default:
				break;
		}
	}

	private void FAQ()
	{
		// Each message is skipped when no Comunication object exists in the scene.
		if(GameObject.Find("Comunication")!=null)
			GameObject.Find("Comunication").SendMessage("CallFAQ");
	}
	private void ContactUs()
	{
		if(GameObject.Find("Comunication")!=null)
			GameObject.Find("Comunication").SendMessage("ContactUs");
	}

	private void PrivacyP()
	{
		if(GameObject.Find("Comunication")!=null)
			GameObject.Find("Comunication").SendMessage("OpenPrivacy");
	}

	private void Credits()
	{
		ControlFlow.GetComponent<ControlFlow>().FullScreenCredits();
	}

	private void XButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	private void BackButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().FullScreenSettings();
	}
	
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			BackButtonClicked();
		}
		if (Input.GetMouseButtonDown(0)) 
		{
			
			// Reset on press so only a press and release on the same button act.
			tempTransform = null;
	
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform==xButton)
				{
					tempTransform = xButton;
				}
				if(hit.transform==backButton)
				{
					tempTransform = backButton;
				}
			}
		}
		
		else if (Input.GetMouseButtonUp(0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform==backButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
				}
			}
		}
	}
}
