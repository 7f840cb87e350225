/*
 * Closes the dialog with the close sound and DialogsOff on the DialogController of ControlDialogs
 * when Escape is released, or when a mouse press and its release both hit xButton; moving off the
 * button before release cancels the click.
 */
using UnityEngine;

public class CarrotDialog : MonoBehaviour {

	public	Transform ControlDialogs;
	public	Transform xButton;
	Transform tempTransform;

	void Start(){
		
	}


	void Update(){
		if(Input.GetKeyUp(KeyCode.Escape)){
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			XButtonClicked();
		}
		
		if(Input.GetMouseButtonDown(0)){
			// Reset on each press so an earlier target cannot match this release.
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == xButton){
					tempTransform = xButton;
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
				}
			}
		}
	}

	private void XButtonClicked(){
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
