/*
 * Same four-button layout as EnergyButtons, except the narrower 0.7 right margin applies when
 * build index 11 is active.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class EnergyButtonsTutorial : MonoBehaviour {

	public Camera HUDCamera;
	public Transform[] energyButtons;
	// Use this for initialization
	void Start () {
		setButtonsPositions();
	}
	void setButtonsPositions(){
		float kraj;

		if(SceneManager.GetActiveScene().buildIndex==11){
			kraj = HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - 0.7f;
		}else{
			kraj = HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - 1.85f;
		}


		float pocetak = HUDCamera.ScreenToWorldPoint(new Vector3(0,0,0)).x + 0.57f;

		energyButtons[0].position = new Vector3(pocetak,energyButtons[0].position.y,energyButtons[0].position.z);

		// The span is split into three gaps, so buttons 1 and 2 sit one third in from each end;
		// energyButtons needs at least four entries.
		float tmp = (kraj-pocetak)/3;
		energyButtons[1].position = new Vector3(pocetak + tmp,energyButtons[1].position.y,energyButtons[1].position.z);

		energyButtons[2].position = new Vector3(kraj - tmp,energyButtons[2].position.y,energyButtons[2].position.z);

		energyButtons[3].position = new Vector3(kraj,energyButtons[3].position.y,energyButtons[3].position.z);
	}
}
