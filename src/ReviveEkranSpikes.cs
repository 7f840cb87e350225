using UnityEngine;

public class ReviveEkranSpikes : MonoBehaviour {

	public Camera HudCamera;

	private string rez2dKamera = string.Empty;

	public KontrolaRibe kontrola;


	
	void OnEnable () {

	
	} // OnEnable



	void OnDisable () {
		
		
		
	} // OnDisable
	
	void Update () {
	
		// Ako je na androidu pritisnuo taster za nazad.
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			if(Comunication.Chartboost){
				
				if(GameObject.Find("Comunication")!= null){
					GameObject.Find("Comunication").SendMessage("SkloniChartboost");
				} // If je postoji Comunication gameobjekat.
				
				
			}else{
				kontrola.PoginuoSigurnoSpikes();
			} // if(Comunication.Chartboost){	
			
		} // Ako je pritisnut taster za nazad.
		
		
		
		
		if (Input.GetMouseButtonDown(0)){
			// Prvi klik.		
			
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);		// na koje je sve 2d objekat kliknuo drugom kamerom
			
			
			if(rez2dKamera.Contains("Dugme")){
				AnimacijaDugmeta(rez2dKamera, true);		// Pocetak animacije dugmeta.
			}// Kliknuto je na 2d.
			
		}// Ako je pocetak dodira.
		
		if(Input.GetMouseButtonUp(0)){
			
			string rez12dKamera = RaycastFunct2DCamera(Input.mousePosition);
			
			
			if(rez2dKamera.Contains("Dugme")){
				AnimacijaDugmeta(rez2dKamera, false);
			} // Da li je dugme u pitanju.
			
			
			// Ako je isti obj klinuo.
			if(rez2dKamera == rez12dKamera){
				KlikNa2DObjekat(rez12dKamera);
			} // Ako je pre i posle klika na obj klifnuo na bas njega.
			
			
			
		} // Na kraj klika.


	
	} // Update


	private void KlikNa2DObjekat(string imeObjekta){
		
		
		// Odbijen je revieve, ide se na kraj igre.
		if(imeObjekta == "NoDugme"){
				
			// Metoda se nalazi u KontrolaRibe klasi.
			kontrola.PoginuoSigurnoSpikes();
				
				
				
		} // Kraj igre.
		
		
		if(imeObjekta == "YesDugme"){
			// Izazivanje revievsa preko video reklame.
			if(GameObject.Find("Comunication")!= null){
				GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
			}
			
			
		} // Pusta se video.
		

	} // KlikNa2DObjekat



	// Sve ostale metode dole.


	//	Metoda na zadato dugme, uglavnom koje je 
	// 	pritisnuto pokrece animaciju pritiska dugmeta.
	// 	Hteo sam da tu animaciju pritiska dugmeta izbegnem, da bi bila okej sa svim dpi-evima. Njena animacija
	//	Zavisi od rezolucije, al eto, sad kad je tako i kad mi se sve jednostavnije cini ostaje tako.
	
	private void AnimacijaDugmeta(string ime, bool pritisnuto){

		
		if(ime.Contains ("Dugme") && GameObject.Find(ime).GetComponent<Animator>() != null){
			
			GameObject.Find(ime).GetComponent<Animator>().SetBool("Kliknuo", pritisnuto);
			
		}

	} // AnimacijaDugmeta
	
	
	// Ispaljivanje zraka.
	private string RaycastFunct2DCamera(Vector3 tach){
		// Na neki objekat da se ispali raycast. Dodajem Forvard
		// znaci Z da je udaljenost od kamere 4.71f.
		RaycastHit hit;
		
		Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward * 4.71f));
		if(Physics.Raycast(ray, out hit, 30)){
			
			return hit.transform.name;
			
		} // Ako je raycast izbacio sta se tamo zatece.
		
		return string.Empty;
		
	} // Raycast
	
} // Klasa
