/*
 * Load screen: a numbered button loads the saved game (which then restarts the main scene), Escape
 * (with no dialog open) and the back button open settings, and X returns to the active room.
 */
using UnityEngine;

public class LoadGameFullScreenInterface : MonoBehaviour {

	public Transform ControlFlow;
	
	void ButtonClicked (int buttonOrderNumber){
		int temp = buttonOrderNumber-1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log("LoadGame full screen interface clicked button : "+temp);
		SaveGame.control.Load();
	}
	
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape) && ConstSet.dialogActive==false){
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			BackButtonClicked();
		}
	}
	void XButtonClicked(){
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	void BackButtonClicked(){
		ControlFlow.GetComponent<ControlFlow>().FullScreenSettings();
	}
}
