/*
 * Handles the how-to-play screen: Escape or the back button returns to settings, the X button
 * returns to the room, each through ControlFlow.
 */
using UnityEngine;

public class HowToPlayFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	public Transform xButton;
	public Transform backButton;
	private Transform tempTransform;
	
	private void ButtonClicked(int buttonOrderNumber)
	{
		// Turns a 1-based button number into a 0-based index, so 1 becomes 0; the index is only
		// logged.
		int index = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			
		Debug.Log("How To Play full screen interface clicked button : " +  index);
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
		// Escape is ignored while ConstSet.dialogActive is set.
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			BackButtonClicked();
		}
		if (Input.GetMouseButtonDown(0)) 
		{
			
			// Cleared on each press so a release only acts when the press also hit the same
			// button.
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
