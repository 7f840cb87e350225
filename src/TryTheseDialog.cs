/*
 * Closes this dialog with DialogController.DialogsOff on ControlDialogs when Escape is released or
 * when xButton or colliderBack is tapped. A tap counts only if the mouse press and release both
 * raycast onto the same collider, so dragging off a button cancels it.
 */
using UnityEngine;

public class TryTheseDialog : MonoBehaviour {
	
	public Transform ControlDialogs;
	public Transform xButton;
	public Transform colliderBack;
	
	private Transform tempTransform;
	
	void Start () {
	
	}

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // While Comunication.Chartboost is true, Escape is sent to the object named
            // Comunication and this dialog stays open.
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
			// The press and release branches are exclusive, so if both happen in one frame only
			// the press is recorded.
			if (Physics.Raycast(ray,out hit))
			{
				// xButton click
				if (hit.transform == xButton)
				{
					tempTransform = xButton;
				}	
				
				// colliderBack click
				if (hit.transform == colliderBack)
				{
					tempTransform = colliderBack;
				}	
			}
		}
		else if (Input.GetMouseButtonUp(0)) 
		{
			// Ray
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// After a press that hit neither collider, tempTransform is null and cannot equal a
			// real hit, so that release does nothing.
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
					
					// colliderBack
					if (hit.transform == colliderBack)
					{
                        // Tapping the backing collider closes the dialog exactly like the x
                        // button.
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}	
				}
			}

		}

	
	
	}
	
	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
