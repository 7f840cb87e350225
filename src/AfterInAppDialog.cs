/*
 * Closes the dialog through DialogsOff on the DialogController of ControlDialogs, with the close
 * sound, when Escape is released or when a click both starts and ends on xButton or okButton; both
 * buttons act the same.
 */
using UnityEngine;

public class AfterInAppDialog : MonoBehaviour {

	public	Transform ControlDialogs;
	public	Transform xButton;
	public	Transform okButton;
	Transform tempTransform;

	void Start(){
		
	}


	void Update(){
		if(Input.GetKeyUp(KeyCode.Escape)){
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			XButtonClicked();
		}
		
		if(Input.GetMouseButtonDown(0)){
			// Remembering where the press began means dragging off a button before release cancels
			// the click, and resetting here stops a stale target from matching.
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == xButton){
					tempTransform = xButton;
				}
				if(hit.transform == okButton){
					tempTransform = okButton;
				}
			}
		}
		else if(Input.GetMouseButtonUp(0)){
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){

				
				if(hit.transform == tempTransform){
					if(hit.transform == xButton){
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform == okButton){
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						XButtonClicked();
					}
				}
			}
		}
	}

	private void XButtonClicked(){
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
