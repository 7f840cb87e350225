/*
 * Revive prompt that hides the HUD and sets KontrolaDijalogaZmija.DijalogPrikazan while active,
 * clearing the flag when disabled. Taps use the same press/release raycast matching as the pause
 * screen. "NoDugme", or Escape when KomunikacijaZmija.Chartboost is not set, sends UpaliKrajEkran
 * to the flow controller object. "YesDugme" plays a sound and asks Comunication to play video ads.
 */
using UnityEngine;

public class ReviveEkran : MonoBehaviour {
	public Camera HudCamera;
	private string rez2dKamera;
public GameObject ceoHUD;
		void OnEnable(){
		ceoHUD.SetActive(false);
		// Cleared so a name left from an earlier showing cannot match the first release.
		rez2dKamera = string.Empty;
		KontrolaDijalogaZmija.DijalogPrikazan = true;
		
	}
	void OnDisable(){
		KontrolaDijalogaZmija.DijalogPrikazan = false;

	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(KomunikacijaZmija.Chartboost){
				if(GameObject.Find("KomunikacijaZmija") != null)
				{
					GameObject.Find("KomunikacijaZmija").SendMessage("SkloniChartboost");
				}
			}else{
				if(GameObject.Find("KontrolaProtokaKrozEkraneZmija") != null){
					GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliKrajEkran");
				}
			}
		}
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			// Contains is safe here because the raycast returns string.Empty rather than null on a
			// miss.
			if(rez2dKamera.Contains("Dugme")){
					AnimateButton(rez2dKamera, true);
				}
		}
		if(Input.GetMouseButtonUp(0)){
			string rez2dKameraKraj = RaycastFunct2DCamera(Input.mousePosition);
			if(rez2dKamera.Contains("Dugme")){
					AnimateButton(rez2dKamera, false);
				}

			// If both press and release miss, both names are empty and KlikNa2DObjekat gets an
			// empty string that matches no button.
			if((rez2dKamera == rez2dKameraKraj)){
				KlikNa2DObjekat(rez2dKameraKraj);
			}
		}
	}


	private void KlikNa2DObjekat(string imeObjekta){

		if(imeObjekta == "NoDugme"){
			if(GameObject.Find("ZvuciSveZmija") != null){
				GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 1);
			}
			if(GameObject.Find("KontrolaProtokaKrozEkraneZmija") != null){
					GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliKrajEkran");
				}		
		}else
		if(imeObjekta == "YesDugme"){
				if(GameObject.Find("ZvuciSveZmija") != null){
					GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 1);
				}
				if(GameObject.Find("Comunication") != null){
						GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
					}
				}
	}

	private void AnimateButton(string ime, bool pritisnuto){
		
		if(ime.Contains("Dugme") && GameObject.Find(ime).GetComponent<Animator>() != null){
			GameObject.Find(ime).GetComponent<Animator>().SetBool("Kliknuo", pritisnuto);
		}
	}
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
