/*
 * Spreads four energy buttons evenly across the HUD's width in world space once at Start, changing
 * only their x and keeping y and z.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class EnergyButtons : MonoBehaviour {

	public Camera HUDCamera;
	public Transform[] energyButtons;
	// Use this for initialization
	void Start () {
		setButtonsPositions();
	}
	void setButtonsPositions(){
		float kraj;

		// Build index 10 pulls the right end in by 0.7 units instead of 1.85.
		if(SceneManager.GetActiveScene().buildIndex==10){
			kraj = HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - 0.7f;
		}else{
			kraj = HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - 1.85f;
		}


		float pocetak = HUDCamera.ScreenToWorldPoint(new Vector3(0,0,0)).x + 0.57f;

		energyButtons[0].position = new Vector3(pocetak,energyButtons[0].position.y,energyButtons[0].position.z);

		// Example: screen edges at -5 and 5 with the 1.85 margin give pocetak -4.43, kraj 3.15 and
		// tmp about 2.53, so the x values are -4.43, -1.90, 0.62 and 3.15.
		float tmp = (kraj-pocetak)/3;
		energyButtons[1].position = new Vector3(pocetak + tmp,energyButtons[1].position.y,energyButtons[1].position.z);

		energyButtons[2].position = new Vector3(kraj - tmp,energyButtons[2].position.y,energyButtons[2].position.z);

		energyButtons[3].position = new Vector3(kraj,energyButtons[3].position.y,energyButtons[3].position.z);
	}
}
