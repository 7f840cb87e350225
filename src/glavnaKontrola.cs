/*
 * Runs one round of a tap game: it switches the start, gameplay, pause and end panels, raycasts
 * touches and clicks, counts kills, misses and coins, and stores results in PlayerPrefs. A touched
 * zombie goes from Update to that zombie's KlikNaZombija and then to PodesiBrojUbisva, while
 * zombies passing the bottom report through PodesiBrojPromasaja. The static flags are read by
 * other scripts and outlive a scene reload. Ending goes through UpaliKraj, whose body runs once
 * per scene load.
 */
using UnityEngine;
using System.Collections;

public class glavnaKontrola : MonoBehaviour {

	public KontrolaZvukaSmash pustiZvuk;

	public GameObject[] srca; //broj svih srca u igrici da se mogu ugasiti

	public Transform holderZombija;
	public GameObject gameplayEkran;
	public GameObject pauzaEkran;
	public GameObject pocetniEkran;
	public GameObject krajEkran;

	int brojaUbistva,brojaPromasaja;
	int resetVrednost;
	int brojNovcica;

	public TextMesh brojUbistvaTXT, brojCoinaTXT;
	public TextMesh vrednostScoreTXT;
	public TextMesh trenutnavrednostScoreTXT;
    public TextMesh BrojSakupljenihNovcicaTXT;

	public static bool KrajIgre=false;
	public static bool upaljenaPauza;
	public static bool aktivanPocetniEkran;
	public static bool aktivanKrajEkran;
	/// <summary>
	/// Static so it survives the reload in Restartuj; the next Start reads it to skip the start
	/// screen.
	/// </summary>
	static bool restartujem;
	
	public int KojaIgrica;
	public GameObject Loader;
	bool upalioKraj;
	/// <summary>
	/// True for one second after the end screen opens, blocking Restart, Quit and Leaderboard
	/// presses.
	/// </summary>
	bool blokirajKliknaSek;
	
	string rez = string.Empty;
	string pom = string.Empty;
	void Start(){
		// Time.timeScale is global and a scene load does not reset it, so this undoes a pause left
		// over from before the load.
		Time.timeScale=1;
		
		gameplayEkran.SetActive(false);
		pauzaEkran.SetActive(false);
		pocetniEkran.SetActive(false);
		krajEkran.SetActive(false);
		
		PodesiNaPocetku();
		
		upalioKraj=false;
	}
	void PodesiNaPocetku(){
		if(restartujem==false){
			pocetniEkran.SetActive(true);
			aktivanPocetniEkran=true;
		}else{
			restartujem=false;
			gameplayEkran.SetActive(true);
		}
		upaljenaPauza=false;
		KrajIgre = false;
		aktivanKrajEkran=false;
		
		brojaUbistva=resetVrednost;
		brojaPromasaja=resetVrednost; 
		
		brojUbistvaTXT.text=resetVrednost.ToString();
		brojCoinaTXT.text=resetVrednost.ToString();
		
		vrednostScoreTXT.text = resetVrednost.ToString ();
		trenutnavrednostScoreTXT.text = resetVrednost.ToString ();
	}
	
	/// <summary>
	/// arg is the tapped object's name, such as ZombiObican5. Every tap counts as a kill, even a
	/// ZombiPropus, which also ends the round.
	/// </summary>
	void PodesiBrojUbisva(string arg){
		
		brojaUbistva++;
		
		brojUbistvaTXT.text=brojaUbistva.ToString(); //vraca broj i pretvara u string
		
		if(arg.Contains("ZombiPropus")){
			StartCoroutine("upalikrajekran");
		}else if(arg.Contains("ZombiDuploJ")){
			pustiZvuk.PustiZvuk(3);
		}else if(arg=="ZombiObican5" || 
			     arg=="ZombiCikCak16" || 
			     arg=="ZombiObican59" || 
			     arg=="ZombiObican70" || 
			     arg=="ZombiObican36" || 
			     arg=="ZombiObican31" || 
			     arg=="ZombiCikCak44" || 
			     arg=="ZombiObican65" || 
			     arg=="ZombiObican80" || 
			     arg=="ZombiObican72" ){
			pustiZvuk.ZaustaviLoop(6);
			pustiZvuk.PustiZvuk(6);
		}else{
			pustiZvuk.PustiZvuk(0);
		}
		
		// Coins by name: ZombiObican5 gives 1, ZombiCikCak44 gives 2, ZombiObican80 gives 3. These
		// are the same ten names that got ZaustaviLoop(6) and PustiZvuk(6) above.
		if(arg=="ZombiObican5" || 
		   arg=="ZombiCikCak16" || 
		   arg=="ZombiObican59" || 
		   arg=="ZombiObican70" || 
		   arg=="ZombiObican36" 
		   ){//1 novcic //belije
			StartCoroutine(DodajNovcice(1));
		}else if(arg=="ZombiObican31" || 
		         arg=="ZombiCikCak44" || 
		         arg=="ZombiObican65" 
		         ){//2 novcica //narandzaste
			StartCoroutine(DodajNovcice(2));
		}else if(arg=="ZombiObican80" || 
		         arg=="ZombiObican72" 
		         ){//3 novcica //roze
			StartCoroutine(DodajNovcice(3));
		}
	}
	
	/// <summary>
	/// Coins land half a second after the tap; UpaliKraj saves brojNovcica as it stands when it
	/// runs.
	/// </summary>
	IEnumerator DodajNovcice(int arg){
		yield return new WaitForSeconds(0.5f);
		brojNovcica+=arg;
		brojCoinaTXT.text=brojNovcica.ToString();
	}
	
	/// <summary>
	/// On the third miss, hearts 0, 1 and 2 start the animation and three hiding coroutines run;
	/// from the sixth miss on, nothing happens here.
	/// </summary>
	public void PodesiBrojPromasaja(){
		brojaPromasaja++;
		if(brojaPromasaja<=5){
			for(int i=0;i<brojaPromasaja;i++){
				srca[i].GetComponent<Animation>().Play("srca");
				StartCoroutine("UgasiPosleAnimacije",brojaPromasaja);
			}
			pustiZvuk.PustiZvuk(1);
		}
	}
	
	/// <summary>
	/// Hides hearts 0 to arg-1 after 0.35 s, then after another 0.5 s ends the round once five
	/// misses are counted; later calls to UpaliKraj do nothing.
	/// </summary>
	IEnumerator UgasiPosleAnimacije(int arg){
		yield return new WaitForSeconds(0.35f);
		for(int i=0;i<arg;i++){
			srca[i].SetActive(false);
		}
		
		yield return new WaitForSeconds(0.5f);
		if(brojaPromasaja>=5){
			UpaliKraj();
		}
	}
	
	/// <summary>
	/// KrajIgre is set at once so touches stop counting during the 0.6 s wait.
	/// </summary>
	IEnumerator upalikrajekran(){
		KrajIgre = true;
		pustiZvuk.PustiZvuk(2);
		yield return new WaitForSeconds(0.6f);
		UpaliKraj();
	}
	
	/// <summary>
	/// Saves the best kill count under Score and adds this round's coins to brojKoina: 40 saved
	/// plus 7 collected stores 47.
	/// </summary>
	public void UpaliKraj(){
		if(!upalioKraj){
			
			blokirajKliknaSek=true;
			StartCoroutine("OdblokirajKlik");
			
			upalioKraj=true;
			KrajIgre = true;
			holderZombija.gameObject.SetActive(false);
			
			int highScore = PlayerPrefs.GetInt("Score");  //skor preko broja verni
			if(brojaUbistva > highScore){
				PlayerPrefs.SetInt("Score",brojaUbistva);
			}

			//Dodavanje novcica
			BrojSakupljenihNovcicaTXT.text = brojNovcica.ToString();
			
			int postojeciKoiniZaIgrice =  PlayerPrefs.GetInt("brojKoina");
			int ukupnaSuma = postojeciKoiniZaIgrice + brojNovcica;
			Debug.Log ("Ukupan broj Novcica je "+postojeciKoiniZaIgrice);
			
			PlayerPrefs.SetInt("brojKoina", ukupnaSuma);
			
			krajEkran.SetActive(true);
			aktivanKrajEkran=true;

			
			//score prosledjeno
			int highScore1 = PlayerPrefs.GetInt("Score");
			// Score was just raised if it was beaten, so this shows the larger of the old best and
			// this round's kills.
			vrednostScoreTXT.text = highScore1.ToString();
			
			trenutnavrednostScoreTXT.text = brojaUbistva.ToString();
			
			pustiZvuk.PustiZvuk(4);


            //Flurry
            ConstSet.miniGamesCounter++;
            if (GameObject.Find("Comunication") != null)
            {
                GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "KrajMiniIgriceSmash");
				GameObject.Find("Comunication").SendMessage("ScoreZaSmash",highScore1);
            }
			ConstSet.finishedMiniGame = true;
		}
	}
	
	IEnumerator PustiReklame(){
		yield return new WaitForSeconds(0.8f);
		if(GameObject.Find("Comunication")!=null){
			GameObject.Find("Comunication").SendMessage("Reklame","KrajMiniIgriceSmash");
		}
	}
	
	IEnumerator OdblokirajKlik(){
		yield return new WaitForSeconds(1f);
		blokirajKliknaSek=false;
	}
	
	/// <summary>
	/// A timeScale of 0 also stops FixedUpdate and scaled WaitForSeconds, so zombies and pending
	/// delays wait until UgasiPauzu.
	/// </summary>
	void UpaliPauzu() {
		upaljenaPauza = true;
		pauzaEkran.SetActive(true);
		pustiZvuk.PauzirajPozadinskuMuziku();
		Time.timeScale = 0;
	}
	
	void UgasiPauzu() {
		Time.timeScale = 1;
		pustiZvuk.PustiPozadinskuMuziku();
		upaljenaPauza = false;
		pauzaEkran.SetActive(false);
	}
	
	void UpaliGamePlay() {
		pocetniEkran.SetActive(false);
		aktivanPocetniEkran=false;
		
		gameplayEkran.SetActive(true);
	}
	
	
	void Restartuj() {
		aktivanKrajEkran=false;
		restartujem = true;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void Update() {
		// Escape starts play from the visible start screen, toggles pause during play, and
		// otherwise stops sound and shows Loader.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(pocetniEkran.activeInHierarchy==true){
				pocetniEkran.SetActive(false);
				UpaliGamePlay();
			}else if(aktivanPocetniEkran==false && aktivanKrajEkran==false ){
				if(upaljenaPauza==false){
					UpaliPauzu();
				}else if(upaljenaPauza==true){
					UgasiPauzu();
				}
			}else if(aktivanPocetniEkran==true){
				pustiZvuk.ZaustaviZvuk();
				Loader.SetActive(true);
			}else if(aktivanKrajEkran==true){
				pustiZvuk.ZaustaviZvuk();
				Loader.SetActive(true);
			}
		}
		
		//cekiranje za klik na zombija
		if(Input.touchCount > 0 && KrajIgre == false && upaljenaPauza==false) {
			for(int i=0;i<Input.touchCount;i++){
				if(Input.touches[i].phase == TouchPhase.Began) {
					string resultTouch=RaycastFunct(Input.GetTouch(i).position);
					if(resultTouch.Contains("Zombi")){
						string resultOriginal=resultTouch;
						// Every zombie prefix has eleven characters, so ZombiCikCak16 leaves 16,
						// the zombie's child index under holderZombija.
						resultTouch=resultTouch.Substring(11); //da se izdvoji samo broj
						int tempNum=int.Parse(resultTouch);

						holderZombija.GetChild(tempNum).GetComponent<kretanjeZombija>().KlikNaZombija(resultOriginal);
						PodesiBrojUbisva(resultOriginal);
					}
				}
			}
		}
		
		// A button acts only when press and release hit the same object, so sliding off cancels
		// it.
		if(Input.GetMouseButtonDown(0)){
			 rez = RaycastFunct(Input.mousePosition);
			
			AnimacijaDugmeta(rez,0);
		}else if(Input.GetMouseButtonUp(0)){
			
			if(rez!=string.Empty){
				string rez2 = RaycastFunct(Input.mousePosition);
				
				if(rez==rez2){
					
					if(rez2=="RestartDugme" && blokirajKliknaSek==false){
						pustiZvuk.PustiZvuk(7);
						Restartuj();
					}else if(rez2=="StartDugme"){
						pustiZvuk.PustiZvuk(7);
						UpaliGamePlay();
					}else if(rez2=="ResumeDugme"){
						pustiZvuk.PustiZvuk(7);
						UgasiPauzu();
					}else if(rez2=="ResumeDugme1"){
						pustiZvuk.PustiZvuk(7);
						UgasiPauzu();
					}else if(rez2=="QuitDugme" && blokirajKliknaSek==false){
						pustiZvuk.PustiZvuk(7);
						Time.timeScale=1;
						pustiZvuk.ZaustaviZvuk();
						Loader.SetActive(true);
					}else if(rez2=="PauzaDugme"){
						pustiZvuk.PustiZvuk(7);
						UpaliPauzu();
					}else if(rez2=="LeaderboardDugme" && blokirajKliknaSek==false){
						pustiZvuk.PustiZvuk(7);
						
						if(GameObject.Find("GooglePlay")!=null){
							GameObject.Find("GooglePlay").GetComponent<GPlayScript>().ShowLeaderBoard(KojaIgrica);
						}
					}
				}
			}
			AnimacijaDugmeta(rez,1);
		}
	}
	
	/// <summary>
	/// With on equal to 0 it remembers arg in pom and sets dugmePritisnuto; otherwise it clears
	/// that bool on the remembered object, ignoring arg.
	/// </summary>
	void AnimacijaDugmeta(string arg, int on){
		
		if(on==0){
			pom = arg;
			if(GameObject.Find(pom)!=null && GameObject.Find(pom).GetComponent<Animator>()!=null){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
				
			}
		}else{
			if(GameObject.Find(pom)!=null  && GameObject.Find(pom).GetComponent<Animator>()!=null){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
			}
		}
	}
	
	/// <summary>
	/// Suspending mid-round opens the pause screen; on return, if still paused, the music is paused
	/// again.
	/// </summary>
	void OnApplicationPause(bool pause){
		if(pause==true){
			if(aktivanPocetniEkran==false && aktivanKrajEkran==false ){
				UpaliPauzu();
			}
		}else{
			if(upaljenaPauza==true){
				pustiZvuk.PauzirajPozadinskuMuziku();
			}
		}
	}
	
	/// <summary>
	/// Casts up to 30 units from the main camera through the screen point and returns the hit
	/// object's name, or string.Empty on a miss.
	/// </summary>
	string RaycastFunct(Vector3 tach){
        
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
        if (Physics.Raycast(ray, out hit, 30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
}
