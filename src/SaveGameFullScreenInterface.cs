/*
 * Save screen: a numbered button saves the game and a dialog tells whether it was saved, Escape at
 * any time and the back button open settings, and X returns to the active room.
 */
using UnityEngine;

public class SaveGameFullScreenInterface : MonoBehaviour {

	public Transform ControlFlow;
	
	void ButtonClicked (int buttonOrderNumber){
		int temp = buttonOrderNumber-1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log("SaveGame full screen interface clicked button : "+temp);
		try
		{
			SaveGame.control.Save();
			ControlFlow.GetComponent<ControlFlow>().DialogSuccessfulSave();
		}
		catch(System.Exception)
		{
			ControlFlow.GetComponent<ControlFlow>().DialogErrorSaving();
		}
	}
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape)){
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
