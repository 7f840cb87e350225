/*
 * Pause overlay that hides the HUD while shown and handles Escape and taps on its collider
 * buttons. A tap is resolved by raycasting from the HUD camera on press and on release. It acts
 * only when both hit the same object name, so sliding off a button cancels it. Resume continues
 * the game through KontrolaMatriceExpert and hides the overlay, and Quit restores the time scale
 * and activates the loader. Restart reloads the current scene with upaliPocetni cleared.
 */
using UnityEngine;

public class PauzaEkran : MonoBehaviour {
	public Camera HudCamera;
	private string rez2dKamera;
	public KontrolaMatriceExpert kontrolaExpert;
	public GameObject ceoHUD;
	public GameObject loader;

	string pom = string.Empty;

	void OnEnable(){
		ceoHUD.SetActive(false);
	
	}
	/// <summary>
	/// Restores the HUD and tells the parent, if any, that a dialog closed; a parent without
	/// UgasioSeDijalog is not an error.
	/// </summary>
	void OnDisable(){
		ceoHUD.SetActive(true);
		if(this.transform.parent != null){
			this.transform.parent.SendMessage("UgasioSeDijalog", SendMessageOptions.DontRequireReceiver);
		}

	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
		// Escape resumes the game, unless Comunication.Chartboost is set, in which case it only
		// asks the Comunication object to dismiss that.
		if(!Comunication.Chartboost){
			kontrolaExpert.NastaviIzPauze();
			this.gameObject.SetActive(false);
		}else{

			if(GameObject.Find("Comunication") != null){
				GameObject.Find("Comunication").SendMessage("SkloniChartboost");

			}
		}
		}
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera, 0);
		}else
		if(Input.GetMouseButtonUp(0)){
			string rez2dKameraKraj = RaycastFunct2DCamera(Input.mousePosition);

			AnimacijaDugmeta(rez2dKamera, 1);
			if((rez2dKamera == rez2dKameraKraj)){
				KlikNa2DObjekat(rez2dKameraKraj);
			}
		}
	}
	private void AnimateButton(string ime, bool pritisnuto){
		
		Debug.Log(ime);
		if(ime != string.Empty && ime != null && ime.Contains("Dugme") && GameObject.Find(ime).GetComponent<Animator>() != null){
			GameObject.Find(ime).GetComponent<Animator>().SetBool("Kliknuo", pritisnuto);
		}
	}
	private void KlikNa2DObjekat(string imeObjekta){
		if(imeObjekta == "ResumeDugme1" || imeObjekta == "Resume2Dugme"){
					GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 1);

kontrolaExpert.NastaviIzPauze();
			this.gameObject.SetActive(false);

		}else
		if(imeObjekta == "QuitDugme"){
					GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 1);

// Time.timeScale is global, so it is set back to 1 before the loader is shown.
Time.timeScale = 1f;
			loader.SetActive(true);

		}else
		if(imeObjekta == "RestartDugme"){
						GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 1);

KontrolaProtokaKrozEkraneZmija.upaliPocetni = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		
	}
	/// <summary>
	/// On press (on == 0) the name is stored in pom. On release the bool is cleared on that stored
	/// object, whatever name is passed.
	/// </summary>
	private void AnimacijaDugmeta(string arg, int on){
		if(on == 0){
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
			
		}else{
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}

		/// <summary>
		/// Casts up to 30 units from the HUD camera and returns the hit object's name, or an empty
		/// string on a miss.
		/// </summary>
		private string RaycastFunct2DCamera(Vector3 tach){

		RaycastHit rez;
		Ray zrak = HudCamera.ScreenPointToRay(tach + Vector3.forward*4.71f);
		if(Physics.Raycast(zrak, out rez, 30) == true){
			return rez.transform.name;
		}else{
			return string.Empty;
		}
	}
}
