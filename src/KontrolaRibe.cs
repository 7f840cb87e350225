using UnityEngine;
using System;
using System.Collections;


public class KontrolaRibe : MonoBehaviour {

	public AudioSource dugme;
	public AudioSource ZidZvuk;
	public AudioSource TapZvuk;
	public AudioSource BombonicaZvuk;
	public AudioSource GameOverZvuk;
	public GameObject Prepreke;
	public GameObject [] mehurici;
	public Transform rep;
	public Camera glavnaKamera;
	private float brzXosa;
	private float brzYosa;
	public static bool KrajIgre = false;
	private bool pocniIgru;
	public Animator anim;
	public TextMesh ProgressTxt;
	private	int progress;
	public GameObject pomoc;
	private	int koliko;
	private string rez = string.Empty;
	private bool okrenutLevo;
	private GameObject kojiMehuric;
	public GameObject tekstposleSkupljenogNovcica;
	private bool uzmiNovcic = true;
	private Vector3 zadnjaPozNovcica;

	// Ovo sve ovde je za komunikaciju sa local notif i sa revieve.
	public GameObject revievKolajder;
	public GameObject Objashnjenje;
	public GameObject pauzaGame;
	public GameObject HUD;
	public GameObject revievEkran;
	public GameObject KrajEkran;
	public TextMesh Score;
	public TextMesh HighScore;
	public TextMesh brojCoina;
	public TextMesh brojCoinaKraj;
	private int brojSkupljenih = 0;

	private bool jednomUpaliReviev = true;
	private bool jednomUpaliKrajIgre = true;
	private string pom = string.Empty;



	void Awake(){
		Physics.gravity = new Vector3 (0, -12, 0);

		PodesiIzaRibe ();
	}


	void Start () {


		if(GameObject.Find("Comunication")!= null){
			GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
		}

		KrajIgre  = false;
		ProgressTxt.text = progress.ToString ();   // Score
		brzXosa = 3f;
		brzYosa = 5f;
		GetComponent<Rigidbody>().isKinematic = true;
		anim.SetBool ("Idle", true);
		okrenutLevo = false;


	} // Start


	public void PodesiIzaRibe(){

		kojiMehuric = mehurici[2];

	} // PodesiIzaRibe


	// Update is called once per frame
	void Update () {
	

		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct (Input.mousePosition);				// na koje je sve dugme kliknuo.
			AnimacijaDugmeta(rez, 0);		// Pocetak animacije dugmeta.


			if(rez == "RevivekKolajder"){
				Debug.Log ("RevivekKolajder");
				revievKolajder.SetActive(false);
				PodesiPrviPutNakonReviev();

			}

			if(rez == string.Empty || rez.Contains("dole") || rez.Contains ("Quad") || rez.Contains("levo") || rez.Contains("desno") || rez.Contains ("Pomoc(Clone)")){
				
				if(!KrajIgre && pocniIgru){
					TapZvuk.Play ();
					anim.SetBool ("Idle", false);
					GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x, 0, 0);
					GetComponent<Rigidbody>().AddForce(new Vector3 (0, brzYosa, 0), ForceMode.Impulse);
					if(DestroyEffect.emituj)Trag();
			

				} else if(!pocniIgru){
					HUD.SetActive(true);
					PodesiPrviPut();
					Objashnjenje.SetActive(false);

				} // Ako igra nije zavrsena i ako je igra pocela.
			
			} // Ako je tap van kontrole.

		}// Ako je pocetak dodira.

		if(Input.GetMouseButtonUp(0)){

			if(rez != string.Empty){
				string rez1 = RaycastFunct(Input.mousePosition);
				if(rez == rez1 && !KrajIgre && rez1 == "PauzaDugme"){
					// Puca se pauza.
					dugme.Play();
					pauzaGame.SetActive(true);
					HUD.SetActive(false);
					Time.timeScale = 0;
				}
			
			
			}// Ako je dodir poceo od objekta.

			AnimacijaDugmeta(rez, 1);

		} // Ako se dodir zavrsava.

	} // Update


	private void Trag(){

		GameObject mehur = Instantiate (kojiMehuric, rep.transform.position, Quaternion.identity) as GameObject;
		mehur.transform.localScale = 0.6f * mehur.transform.localScale;
		mehur.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3);
		StartCoroutine (drugi ());


	} // Trag


	private IEnumerator drugi(){

		yield return new WaitForSeconds(0.1f);
		GameObject mehur1 = Instantiate (kojiMehuric, rep.transform.position, Quaternion.identity) as GameObject;
		mehur1.transform.localScale = 0.9f * mehur1.transform.localScale;
		mehur1.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3);
		StartCoroutine (treci ());


	} // drugi


	private IEnumerator treci(){

		yield return new WaitForSeconds(0.1f);
		GameObject mehur2 = Instantiate (kojiMehuric, rep.transform.position, Quaternion.identity) as GameObject;
		mehur2.transform.localScale = 1.2f * mehur2.transform.localScale;
		mehur2.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3);

	} // treci


	public void PodesiPrviPutNakonReviev(){

		Objashnjenje.SetActive (false);

		KrajIgre = false;

		pocniIgru = true;
		GetComponent<Rigidbody>().isKinematic = false;

		if(!okrenutLevo){
			GetComponent<Rigidbody>().velocity = new Vector3 (brzXosa, 0, 0);
		}else{
			GetComponent<Rigidbody>().velocity = new Vector3 (brzXosa, 0, 0);
		}
		
		anim.speed = 0.8f;
		anim.SetBool ("pticaLevo", !okrenutLevo);
		Trag ();
		

	} // PodesiPrviPutNakonReviev


	public void PodesiPrviPut(){

		pocniIgru = true;
		GetComponent<Rigidbody>().isKinematic = false;
		GetComponent<Rigidbody>().velocity = new Vector3 (brzXosa, 0, 0);
		anim.speed = 0.8f;
		anim.SetBool ("pticaLevo", true);
		Trag ();

	} // PodesiPrviPut


	// Metoda je javna kako bi mogla da se pozove preko SendMessage.
	public void PokreniIgraca(){

		if (!KrajIgre) {

			int koji=3;
			if(GameObject.Find("Dijalozi")!= null){
				GameObject.Find("Dijalozi").SendMessage("KojiDijalog", koji);
			}
			

			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().AddForce(new Vector3 (brzXosa, 1, 0), ForceMode.Impulse);
			anim.speed = 0.8f;
			anim.SetBool ("pticaLevo", true);
			Trag ();
		
		}else if(!KrajIgre){
			
			GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody>().AddForce(new Vector3 (brzXosa, brzYosa, 0), ForceMode.Impulse);
			if(DestroyEffect.emituj)Trag();
			
			
		}

	} // PokreniIgraca


	private void RasporediPomociLevo(){

		StartCoroutine (pomocLevoPrikazi ());

	} // RasporediPomociLevo


	private IEnumerator pomocLevoPrikazi(){

		yield return new WaitForSeconds(0.3f);
		if(GameObject.Find("Pomoc(Clone)") == null && !KrajIgre){
			float pomXLevo = -1.9f;  
			float pomXDesno = -1.5f;
			float pomYGore = 3.5f;
			float pomYDole = 2.5f;
			float xposPomoc = UnityEngine.Random.Range(pomXLevo,pomXDesno);
			float yposPomoc = UnityEngine.Random.Range(-pomYDole, pomYGore);
			GameObject pom = Instantiate(pomoc, new Vector3(xposPomoc, yposPomoc, 0), Quaternion.identity) as GameObject;
			zadnjaPozNovcica = pom.transform.position;
		
		} // If je null.


} // pomocLevoPrikazi


	private void RasporediPomociDesno(){
		
		StartCoroutine (pomocDesnoPrikazi ());
		
	} // RasporediPomociDesno
	
	
	private IEnumerator pomocDesnoPrikazi(){
		
		yield return new WaitForSeconds(0.3f);
		if(GameObject.Find("Pomoc(Clone)") == null && !KrajIgre){
			float pomXLevo = 1.9f;
			float pomXDesno = 1.5f;
			float pomYGore = 3.5f;
			float pomYDole = 2.5f;
			float xposPomoc = UnityEngine.Random.Range(pomXLevo,pomXDesno);
			float yposPomoc = UnityEngine.Random.Range(-pomYDole, pomYGore);
			GameObject pom = Instantiate(pomoc, new Vector3(xposPomoc, yposPomoc, 0), Quaternion.identity) as GameObject;
			zadnjaPozNovcica = pom.transform.position;
			
		} // If je null.
		
		
	} // pomocDesnoPrikazi


	private void PodesiPomociIScore(){
		// Score and high Score
		int izHigh = PlayerPrefs.GetInt("score");
		// Ovo je neophodno za Revieve.
		PlayerPrefs.SetInt("trenutniSkor", progress);
		Score.text = progress.ToString();
		
		if(progress > izHigh){
			// Salje se skor klasi Comunication.
			PlayerPrefs.SetInt("score", progress);
			HighScore.text = progress.ToString();
			
			if(GameObject.Find("Comunication")!= null){
				GameObject.Find("Comunication").SendMessage("ScoreZaSpikes", progress);
			} // If je postoji Comunication gameobjekat.
			
		}else{
			
			HighScore.text = izHigh.ToString();
			
			if(GameObject.Find("Comunication")!= null){
				GameObject.Find("Comunication").SendMessage("ScoreZaSpikes", izHigh);
			} // If je postoji Comunication gameobjekat.
		} // Ispuni scorove			
		
		
	} // PodesiPomociIScore


	// Ovo sve je za Revieve.
	public void OdgledaoVideoSpikes(){
		
		// Metoda se poziva iz Comunication klase kada je video odgledan.
		
		// Vraca player na pocetnu poziciju.
		transform.position = new Vector3(0, 1.935034f,0);
		
		// iskljucuje se ekran revieva.
		// dopusta se da se ide na prvi klik unutra.
		revievEkran.SetActive(false);
		revievKolajder.SetActive(true);
		Objashnjenje.SetActive(true);
		HUD.SetActive(true);
		jednomUpaliKrajIgre = true;
		
		
		
	} // OdgledaoVideoSpikes
	

	private void Krajigre(){
		
		if(jednomUpaliKrajIgre){
			
			jednomUpaliKrajIgre = false;
			
			if(GameObject.Find("Comunication")!= null){
				GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
			} // If je postoji Comunication gameobjekat.
			
			
			if(ConstSet.hasVideo && jednomUpaliReviev){
				
				jednomUpaliReviev = false;
				
				// Brise HUD.
				HUD.SetActive(false);
				
				// Aktivira se revieve.
				GetComponent<Rigidbody>().isKinematic = true;
				// Vraca igraca na pocetnu poziciju.
				transform.position = new Vector3(0, 1.935034f,0);
				
				
				revievEkran.SetActive(true);
				
				
			}else if(!KrajIgre){
				// Ako nema videa ili je revieve vec iskoriscen.
				
				// U svakom slucaju zvoni game over.
				brojCoinaKraj.text = brojSkupljenih.ToString();
				HUD.SetActive(false);
				GameOverZvuk.Play();
				
				if(GameObject.Find("Pomoc(Clone)") != null)Destroy(GameObject.Find("Pomoc(Clone)"));
				
				KrajIgre = true;
				anim.SetBool("smrt", true);
				PodesiPomociIScore();
				
				StartCoroutine(UgasiAnimaciju());
				
				
				KrajEkran.SetActive(true);
				int brojKoina = PlayerPrefs.GetInt("brojKoina");
				int nasaoJeIgrajUzeoKoina = brojKoina + brojSkupljenih;
				PlayerPrefs.SetInt("brojKoina", nasaoJeIgrajUzeoKoina);
				
				
			} // Else
			
		} // Ako je
		
	} // Krajigre


	public void PoginuoSigurnoSpikes(){
		// Metoda se poziva kada je video odbijen.

		if(!KrajIgre){
			// Iskljucuje se ekran revieva.
			// ide kao game over.
			revievEkran.SetActive(false);
			HUD.SetActive(false);
			brojCoinaKraj.text = brojSkupljenih.ToString();
			HUD.SetActive(false);
			GameOverZvuk.Play();
			
			if(GameObject.Find("Pomoc(Clone)") != null)Destroy(GameObject.Find("Pomoc(Clone)"));
			
			KrajIgre = true;
			anim.SetBool("smrt", true);
			PodesiPomociIScore();
			
			StartCoroutine(UgasiAnimaciju());
			
			
			KrajEkran.SetActive(true);
			int brojKoina = PlayerPrefs.GetInt("brojKoina");
			int nasaoJeIgrajUzeoKoina = brojKoina + brojSkupljenih;
			PlayerPrefs.SetInt("brojKoina", nasaoJeIgrajUzeoKoina);
			
			
		} // if(!KrajIgre)
		
	} // PoginuoSigurno
	

	private IEnumerator UgasiAnimaciju(){
		
		yield return new WaitForSeconds(1.5f);
		GetComponent<CapsuleCollider>().enabled = false;
		
		
	}

	private IEnumerator UgasiAnimacijuDuela(){
		
		yield return new WaitForSeconds(1.5f);
		GetComponent<CapsuleCollider>().enabled = false;

		
	}


	void OnCollisionEnter(Collision col) {
		
	
		// Leva kolizija.
		if(col.gameObject.name == "levo"){
			
			if(!KrajIgre){
				ZidZvuk.Play();
				anim.SetBool ("pticaLevo", true);
				okrenutLevo = false;
				if(transform.position.y<-2){
					GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, 2, 0);
				}else{
					GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, 1, 0);
				} 
				PodesiPreprekeLevo();
				RasporediPomociDesno();
				progress ++;
				ProgressTxt.text = progress.ToString();
				if(progress%5 == 0)glavnaKamera.SendMessage("PromeniBojuPozadine", progress);
			}
			
		}// leva kolizija.
		
		// Desna kolizija.
		if(col.gameObject.name == "desno"){
			
			if(!KrajIgre){
				ZidZvuk.Play();
			
				progress ++;
				anim.SetBool ("pticaLevo", false);
				okrenutLevo = true;
				if(transform.position.y<-2){
					GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, 2, 0);
				}else{
					GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, 1, 0);
				} 
			
				PodesiPreprekeDesno();
				RasporediPomociLevo();
				ProgressTxt.text = progress.ToString();
				if(progress%5 == 0)glavnaKamera.SendMessage("PromeniBojuPozadine", progress);
			} // Samo ako je igra u toku.
			
		} // Desna kolizija.

		// Ako je sudario prepreku.
		if(col.gameObject.name == "Prep1"){
			GetComponent<Rigidbody>().AddForce(new Vector3 (- brzXosa *2, brzYosa, 0), ForceMode.Impulse);
		
			Krajigre();
		}

		if(col.gameObject.name == "Quad"){
			Krajigre();
		}
		
		if(col.gameObject.name == "Quad"){	
	
			Krajigre();	
			GetComponent<Rigidbody>().AddForce(new Vector3 (- brzXosa *2, brzYosa * 1.4f, 0), ForceMode.Impulse); 
		} // Poslednja scena.
		
	}// Trigeruje se sudarenje u cvor.
	
	
	private void PodesiPreprekeDesno(){
		
		if(progress <= 1){
			koliko = 1;
			brzXosa = -3f;
			
		}else if(progress <= 5){
			koliko = UnityEngine.Random.Range(2,3);
			brzXosa = -3f;
			
		}else if(progress <= 10){
			koliko = UnityEngine.Random.Range(3,4);
			brzXosa = -3f;
			
		}else if(progress <= 15){
			koliko = UnityEngine.Random.Range(4,5);
			brzXosa = -3f;
			
		}else if(progress <= 25){
			koliko = UnityEngine.Random.Range(5,7);
			brzXosa = -3f;
			
		}else if(progress <= 30){
			koliko = UnityEngine.Random.Range(6,7);
			brzXosa = -3.25f;
			
		}else if(progress <= 50){
			koliko = UnityEngine.Random.Range(7,8);
			brzXosa = -3.5f;
			
		}else if(progress <= 75){
			koliko = UnityEngine.Random.Range(8,9);
			brzXosa = -3.75f;
			
		}else if(progress > 75){
			koliko = UnityEngine.Random.Range(8,9);
			brzXosa = -4f;
			
		}



		Prepreke.SendMessage("kolikoPreprekaLevo", koliko);

	} // PodesiPreprekeDesno
	
	
	private void PodesiPreprekeLevo(){
		
		if(progress <= 1){
			koliko = 1;
			brzXosa = 3f;
			
		}else if(progress <= 5){
			koliko = UnityEngine.Random.Range(2,3);
			brzXosa = 3f;
			
		}else if(progress <= 10){
			koliko = UnityEngine.Random.Range(3,4);
			brzXosa = 3f;
			
		}else if(progress <= 15){
			koliko = UnityEngine.Random.Range(4,5);
			brzXosa = 3f;
			
		}else if(progress <= 25){
			koliko = UnityEngine.Random.Range(5,7);
			brzXosa = 3f;
			
		}else if(progress <= 30){
			koliko = UnityEngine.Random.Range(6,7);
			brzXosa = 3.25f;
			
		}else if(progress <= 50){
			koliko = UnityEngine.Random.Range(7,8);
			brzXosa = 3.5f;
			
		}else if(progress <= 75){
			koliko = UnityEngine.Random.Range(8,9);
			brzXosa = 3.75f;
			
		}else if(progress > 75){
			koliko = UnityEngine.Random.Range(8,9);
			brzXosa = 4f;
			
		}

	
		Prepreke.SendMessage("kolikoPreprekaDesno", koliko);
	
	} // PodesiPreprekeLevo
		
	
	
	
	// Trigger na sve, sa ciljem da na velikoj brzini ne mimoidje 
	// collider i kolajder.
	void OnTriggerEnter(Collider other) {
			
		if(other.gameObject.name == "Pomoc(Clone)" && uzmiNovcic){
			BombonicaZvuk.Play();
			uzmiNovcic = false;
			other.GetComponent<Animation>().Play("novcicFadeout");
			brojSkupljenih ++;
			brojCoina.text = brojSkupljenih.ToString();
			brojCoinaKraj.text = brojSkupljenih.ToString();
			StartCoroutine(unistiNovcic());
				
				
		} // Ako je novcic u pitanju.
		
		
	} // OnTriggerEnter
		
		
	private IEnumerator unistiNovcic(){
		
		yield return new WaitForSeconds(0.2f);
		Destroy (GameObject.Find ("Pomoc(Clone)"));
		UpaliAnimacijuTekst();
		
	} // unistiNovcic


	private void UpaliAnimacijuTekst(){
		
		
		Instantiate(tekstposleSkupljenogNovcica, new Vector3(zadnjaPozNovcica.x, zadnjaPozNovcica.y, zadnjaPozNovcica.z), transform.rotation);
		StartCoroutine(unistiTekst());
		
	} // UpaliAnimacijuTekst
	
	
	private IEnumerator unistiTekst(){
		
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("Tekst(Clone)"));
		uzmiNovcic = true;
		
	} // unistiTekst


	void OnApplicationPause(bool pause) {         
        /// pause is TRUE when the application begins to pause, 
        /// FALSE when it resumes.
		if(pause && !KrajIgre){
			// Ako klikne na home taster ili se neka obavestenja pojave.
			// Ako igra nije zavrsena prebacuje se na meni za pauzu.            
			if(!revievEkran.activeInHierarchy && !revievKolajder.activeInHierarchy){
				Objashnjenje.SetActive(false);
				HUD.SetActive(false);
				pauzaGame.SetActive(true);
				Time.timeScale = 0f;
			} // Ako revieve ekran nije na sceni.
		}// Ako je igrica pauzirana.
    } // OnApplicationPause




	private void AnimacijaDugmeta(string arg, int on){
		// Metoda na zadato dugme, uglavnom koje je 
		// pritisnuto pokrece animaciju pritiska dugmeta.

		
		if(on == 0){
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null){
				
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				
			}
			
		}else{
			
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null){
				
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
				
			}
		}// Pocetak animacije na dodir.

		
	} // AnimacijaDugmeta
	
	



	private string RaycastFunct(Vector3 tach){
		// Na neki objekat da se ispali raycast. Dodajem Forvard
		// znaci Z da je udaljenost od kamere 4.71f.
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f));
		if(Physics.Raycast(ray, out hit, 30)){
			
			return hit.transform.name;
			
		} // Ako je raycast izbacio sta se tamo zatece.
		
		return string.Empty;
		
	} // Raycast


} // Klasa
