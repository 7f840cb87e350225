/*
 * Turns mouse clicks and the Escape key into navigation on the credits screen. On each press,
 * Update raycasts from the main camera and remembers in tempTransform which of the four targets
 * was hit. On release, it acts only if that same target is hit again: it plays sound 0, then
 * either leaves through ControlFlow or asks the "Comunication" object to open a link.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditsFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	
	public Transform xButton;
	public Transform backButton;
	
	private Transform tempTransform;
	
	public Transform incompetechLink;
	public Transform ccatribLink;
	
	void ButtonClicked(int buttonOrderNumber)
	{
		int buttonIndex = buttonOrderNumber - 1;
		
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		
		Debug.Log("Credits full screen interface clicked button : " + buttonIndex.ToString());
	}
	
	void XButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	void BackButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().FullScreenLegalSupport();
	}

	void Update()
	{
		// Escape acts as the back button, but not while ConstSet.dialogActive is set.
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);

			BackButtonClicked();
		}
		
		
		if(Input.GetMouseButtonDown(0))
		{
			// Cleared on every press, so a press that misses all four targets cannot be completed
			// by a release over a target pressed earlier.
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				
				if(hit.transform == xButton)
				{
					tempTransform = xButton;
				}
				if (hit.transform == backButton)
				{
					tempTransform = backButton;
				}
				if (hit.transform == incompetechLink)
				{
					tempTransform = incompetechLink;
				}				
				if (hit.transform == ccatribLink)
				{
					tempTransform = ccatribLink;
				}				
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				// Press and release must land on the same target; dragging off, or pressing
				// elsewhere, leaves tempTransform null or different, so nothing happens.
				if(hit.transform == tempTransform)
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
					if (hit.transform == incompetechLink)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						
						// With no "Comunication" object in the scene, the link still plays its
						// sound but opens nothing.
						if (GameObject.Find("Comunication")!=null)
						{
							GameObject.Find("Comunication").SendMessage("OtvoriLink","http://incompetech.com");
						}
					}
					if (hit.transform == ccatribLink)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						
						if (GameObject.Find("Comunication")!=null)
						{
							GameObject.Find("Comunication").SendMessage("OtvoriLink","http://creativecommons.org/licenses/by/3.0/");
						}
					}
				}
			}
		}
	}
}
