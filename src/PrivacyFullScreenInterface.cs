/*
 * Handles the privacy screen. Escape (with no dialog open) and the back button return to the
 * legal-support screen, and X returns to the active room. X and back only fire when press and
 * release land on the same collider. Numbered buttons play a click and log a line for indexes 0 to
 * 8.
 */
using UnityEngine;

public class PrivacyFullScreenInterface : MonoBehaviour {

	public Transform ControlFlow;
	
	public Transform xButton;
	public Transform backButton;
	
	
	/// <summary>
	/// Collider hit on mouse down. It is cleared on every press, so a release only acts on a button
	/// pressed in the same tap.
	/// </summary>
	Transform tempTransform;
	
	void ButtonClicked (int buttonOrderNumber){
		int temp = buttonOrderNumber-1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		
		// temp is buttonOrderNumber - 1. Every case only logs, and values outside 0 to 8 do
		// nothing beyond the click sound.
		switch(temp){
			case 0:
				Debug.Log ("Dugme sa indeksom 0");
				break;
			case 1:
				Debug.Log ("Vodi na : mail contact@gamestudio.example");
				break;
			case 2:
				Debug.Log ("Vodi na : https://support.google.com/adwordspolicy/answer/6008942?rd=1");
				break;
			case 3:
				Debug.Log ("Vodi na : https://www.facebook.com/policy.php");
				break;
			case 4:
				Debug.Log ("Vodi na : https://help.chartboost.com/legal/privacy");
				break;
			case 5:
				Debug.Log ("Vodi na : http://www.mopub.com/legal/privacy/");
				break;
			case 6:
				Debug.Log ("Vodi na : https://www.mobilecore.com/privacy-policy/");
				break;
			case 7:
				Debug.Log ("Vodi na : http://www.flurry.com/privacy-policy.html");
				break;
			case 8:
				Debug.Log ("Vodi na : mail contact@gamestudio.example");
				break;
		}
	}
	
	void XButtonClicked(){
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	void BackButtonClicked(){
		ControlFlow.GetComponent<ControlFlow>().FullScreenLegalSupport();
	}
	
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape) && ConstSet.dialogActive==false){
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			BackButtonClicked();
		}

		if(Input.GetMouseButtonDown(0)){
			tempTransform = null;
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform == xButton){
					tempTransform = xButton;
				}
				if(hit.transform == backButton){
					tempTransform = backButton;
				}
			}

		}else if(Input.GetMouseButtonUp(0)){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform == tempTransform){
					if(hit.transform == xButton){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform == backButton){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
				}
			}
		}
	}
}
