/*
 * Handles a dialog with two buttons: the x button closes it, and the shop button opens the
 * full-screen coins shop. Each tap is confirmed by matching the transforms raycast on mouse press
 * and on release. Escape closes the dialog, or sends SkloniChartboost to the Comunication object
 * while Comunication.Chartboost is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NotEnoughCoinsDialog : MonoBehaviour {
	public Transform ControlDialogs;

	public Transform xButton;

	public Transform GoToShopButton;

	public Transform ControlFlow;

	Transform tempTransform;

	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
		{if(Comunication.Chartboost)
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

				if(hit.transform==GoToShopButton)
				{
					tempTransform=GoToShopButton;
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// Checked first so that only a release on the same button that was pressed
				// triggers an action; the inner checks then pick which action.
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
				
					if(hit.transform==GoToShopButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						GoToShop();
					}
				}
			}
		}	
	}

	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}

	void GoToShop()
	{
		// The shop is opened before DialogsOff, so the dialog closes only after control has been
		// handed to ControlFlow.
		ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();
		XButtonClicked();
	}
}
