/*
 * Runs one flappy-style round. The first tap launches Ptica, later taps push it upward, and
 * PovecajBroj scores points while recycling ten posts and their pickups ahead of the player. A
 * death goes to KrajIgre, which may offer one revive screen. PoginuoSigurno, or a death with no
 * revive offer, ends the round, saves the high score and coin total to PlayerPrefs and shows
 * KrajEkran. OdgledaoFlappyVideo resumes play after a revive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Kontrola : MonoBehaviour {
	private float MaxSpeed = 6f;
	public AudioSource KlikZvuk;
	public AudioSource GameOverZvuk;
	public AudioSource BonusZvuk;
	public AudioSource dugme;
	public Transform KameraSve;
	public Animator Pozadina;
	public Animator Pozadina2;
	public GameObject MajmunSlika;
	private bool Umro;
	public Collider MajmunCol;
	public GameObject KrajEkran;
	public GameObject[] Bandere;
	public GameObject[] Bombone;
	private bool PoceoIgru;
	public GameObject Ptica;
	private int Predjeni;
	public TextMesh Broj;
	public TextMesh Broj2;
	private int KojaBandera;
	private int High;
	public TextMesh ScoreText;
	public TextMesh HighScoreText;
	public GameObject PauzaMeni;
	public GameObject HUD;
	private bool Kraj;
	public GameObject Objashnjenje;
	public TextMesh coinsWon;
	public GameObject revievEkran;
	
	
	/// <summary>
	/// Limits the revive offer to one per Kontrola lifetime; KrajIgre clears it the first time
	/// revievEkran opens.
	/// </summary>
	private bool jednomUpaliReviev = true;
	void Start () {
		if(GameObject.Find("Comunication") != null)
			GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
		
		Physics.gravity = new Vector3(0,-20,0);
		if (PlayerPrefs.HasKey("HighScoreFlappy")){
			High = PlayerPrefs.GetInt("HighScoreFlappy");
		}
		else{
			High = 0;
		}
		Screen.orientation = ScreenOrientation.Portrait;
		PoredjajBandere();
	}

	 /// <summary>
	 /// Ends the round with no revive offer. Kraj makes repeat calls do nothing, the high score is
	 /// written only when beaten, and this round's score is added to the stored brojKoina total.
	 /// </summary>
	 public void PoginuoSigurno(){
		if (!Kraj){
			revievEkran.SetActive(false);
			HUD.SetActive(false);
			Kraj = true;
			GameOverZvuk.Play();
			MajmunSlika.SetActive(false);
			Umro = true;
			StopCoroutine("PrvoCekanje");
			StopCoroutine("Cekanje");
			MajmunCol.enabled = false;
			if (Predjeni > High){
				High = Predjeni;
				PlayerPrefs.SetInt("HighScoreFlappy",Predjeni);
			}
			if(GameObject.Find("Comunication") != null)
				GameObject.Find("Comunication").SendMessage("ScoreZaFlappy",High);
			HighScoreText.text = High.ToString();
			ScoreText.text = Predjeni.ToString();
			coinsWon.text = Predjeni.ToString();
			Debug.Log("dodaj ovde coine: " + Predjeni);
			var oldScore = PlayerPrefs.GetInt("brojKoina");
			var newScore = oldScore + Predjeni;
			PlayerPrefs.SetInt("brojKoina", newScore);
			HUD.SetActive(false);
			KrajEkran.SetActive(true);
			StartCoroutine("ZaustaviOstalo");
		}
	}

	/// <summary>
	/// Death entry point, taken once until OdgledaoFlappyVideo re-arms jednomPozoviKrajIgre. With
	/// ConstSet.hasVideo set and the revive unused, it freezes Ptica at height 1.5 and shows
	/// revievEkran. Clearing PoceoIgru makes the next tap call Pocni to relaunch. Otherwise it ends
	/// the round as PoginuoSigurno does.
	/// </summary>
	public void KrajIgre(){
		if(jednomPozoviKrajIgre)
		{
			jednomPozoviKrajIgre = false;
			if(GameObject.Find("Comunication") != null)
				GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
		if(ConstSet.hasVideo && jednomUpaliReviev)
			{
				Debug.Log("Palim revivev Ekran");
				jednomUpaliReviev = false;
				PoceoIgru = false;
				revievEkran.SetActive(true);
				Ptica.GetComponent<Rigidbody>().isKinematic = true;
				Ptica.transform.position = new Vector3(Ptica.transform.position.x, 1.5f, Ptica.transform.position.z);
			}
		else
		{
			Debug.Log("Palim Kraj Ekran");
			if (!Kraj){
			Kraj = true;
			GameOverZvuk.Play();
			MajmunSlika.SetActive(false);
			Umro = true;
			StopCoroutine("PrvoCekanje");
			StopCoroutine("Cekanje");
			MajmunCol.enabled = false;
			if (Predjeni > High){
				High = Predjeni;
				PlayerPrefs.SetInt("HighScoreFlappy",Predjeni);
			}
			if(GameObject.Find("Comunication") != null)
				GameObject.Find("Comunication").SendMessage("ScoreZaFlappy",High);
			HighScoreText.text = High.ToString();
			ScoreText.text = Predjeni.ToString();
			coinsWon.text = Predjeni.ToString();
			Debug.Log("dodaj ovde coine: " + Predjeni);
			var oldScore = PlayerPrefs.GetInt("brojKoina");
			var newScore = oldScore + Predjeni;
			PlayerPrefs.SetInt("brojKoina", newScore);
			HUD.SetActive(false);
			KrajEkran.SetActive(true);
			StartCoroutine("ZaustaviOstalo");
			}
		}
	}
	}
	
	/// <summary>
	/// Ptica keeps moving for one second under the end screen before it stops and both background
	/// animations freeze.
	/// </summary>
	IEnumerator ZaustaviOstalo(){
		yield return new WaitForSeconds(1);
		Ptica.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		Pozadina.speed = 0;
		Pozadina2.speed = 0;
	}
	
	/// <summary>
	/// Gives each of the first ten posts a random height from -0.6 to 3 and keeps its x position.
	/// </summary>
	void PoredjajBandere(){
		for(int i=0;i<10;i++){
			Bandere[i].transform.position = new Vector3(Bandere[i].transform.position.x,Random.Range(-0.6f,3),0);
		}
	}
	
	/// <summary>
	/// Points scored since the last revive; both PovecajBroj and OdgledaoFlappyVideo use it to
	/// decide how many posts to recycle.
	/// </summary>
	private int brojOdOzivljavanje;
	private bool jednomPozoviKrajIgre = true;
	public void PovecajBroj (){
		Predjeni++;
		brojOdOzivljavanje++;
		BonusZvuk.Play();
		Broj.text = Predjeni.ToString();
		Broj2.text = Predjeni.ToString();
		// Recycling waits until both counts pass 3. After a revive, the next three points move no
		// post, because OdgledaoFlappyVideo has already moved some.
		if (Predjeni > 3 && brojOdOzivljavanje > 3){
			PomeriBanderu();
		}
	}
	
	public void OdgledaoFlappyVideo(){
		HUD.SetActive(true);
		Objashnjenje.SetActive(true);
		jednomPozoviKrajIgre = true;
		revievEkran.SetActive(false);
		// Moves brojOdOzivljavanje + 1 posts, at most four: dying two points after the last revive
		// moves three, and dying at once still moves one.
		for(int i = 0; i < 4 && i < brojOdOzivljavanje + 1; i++){//3 maks kazna+1 da uvek dobije jednu
			PomeriBanderu();
		}
		brojOdOzivljavanje = 0;
	}
	
	void PomeriBanderu(){
		// Sends the current post 35 units further along x at a new random height and reactivates
		// its pickup. KojaBandera then advances as a ring over ten posts, with 9 wrapping to 0.
		Bandere[KojaBandera].transform.position = new Vector3(Bandere[KojaBandera].transform.position.x + 35,Random.Range(-0.6f,3),0);
		Bombone[KojaBandera].SetActive(true);
		KojaBandera++;
		if (KojaBandera == 10){
			KojaBandera = 0;
		}
	}
	
	void OnApplicationPause(bool paused) {
		if (paused && !PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy && !revievEkran.activeInHierarchy){
			Time.timeScale = 0;
			HUD.SetActive(false);
			Objashnjenje.SetActive(false);
			PauzaMeni.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape) && !PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy && !revievEkran.activeInHierarchy) {
			if(!Comunication.Chartboost){
				Time.timeScale = 0;
				HUD.SetActive(false);
				Objashnjenje.SetActive(false);
				PauzaMeni.SetActive(true);
			}
			else
			{
				if(GameObject.Find("Comunication") != null)
					GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}
		}
		// Caps upward speed at MaxSpeed so repeated taps cannot stack impulses; z velocity is
		// zeroed too.
		if (Ptica.GetComponent<Rigidbody>().velocity.y > MaxSpeed){
			Ptica.GetComponent<Rigidbody>().velocity = new Vector3(Ptica.GetComponent<Rigidbody>().velocity.x,MaxSpeed,0);
		}
		if (Input.GetMouseButtonDown(0)) {
			string rez = RaycastFunct(Input.mousePosition);
			// Taps on the pause button or while revievEkran is shown never steer Ptica. The first
			// tap starts the round, and later ones flap until Umro is set or the game is paused.
			if(rez != "PauzaDugme" && !revievEkran.activeInHierarchy){
				if (!PoceoIgru && !PauzaMeni.activeInHierarchy){
					PoceoIgru = true;
					Pocni();
					KlikZvuk.Play();
				}
				else if (!Umro && !PauzaMeni.activeInHierarchy){
					NaGore();
					KlikZvuk.Play();
				}
			}
			else if(rez == "PauzaDugme"){
				AnimacijaDugmeta(rez,0);
			}
		}
		else if(Input.GetMouseButtonUp(0)){
			string rez = RaycastFunct(Input.mousePosition);
			// Pause opens only when the release lands on the same PauzaDugme that AnimacijaDugmeta
			// recorded in pom at press.
			if (pom == rez && pom == "PauzaDugme"){
				dugme.Play();
				Time.timeScale = 0;
				HUD.SetActive(false);
				Objashnjenje.SetActive(false);
				PauzaMeni.SetActive(true);
			}
			AnimacijaDugmeta(pom,1);
			pom = "";
		}
	}
	void Pocni(){
		Objashnjenje.SetActive(false);
		Ptica.GetComponent<Rigidbody>().isKinematic = false;
		Ptica.GetComponent<Rigidbody>().velocity = new Vector3(2,0,0);
		Ptica.GetComponent<Rigidbody>().AddForce(0,7,0,ForceMode.Impulse);
	}
	IEnumerator PrvoCekanje(){
		yield return new WaitForSeconds(4.75f);
		PovecajBroj();
		StartCoroutine("Cekanje");
	}
	void PozoviOpet(){
		StopCoroutine("Cekanje");
		StartCoroutine("Cekanje");
	}
	/// <summary>
	/// Scores one point every 1.75 seconds and restarts itself by name, so StopCoroutine("Cekanje")
	/// ends the chain; PrvoCekanje waits 4.75 seconds before the first point.
	/// </summary>
	IEnumerator Cekanje(){
		yield return new WaitForSeconds(1.75f);
		PovecajBroj();
		PozoviOpet();
	}
	void NaGore(){
		if (Ptica.transform.position.y < 5.2f){
			Ptica.GetComponent<Rigidbody>().AddForce(0,13,0,ForceMode.Impulse);
		}
	}
	string pom = "";
	/// <summary>
	/// An on value of 0 records arg in pom and sets dugmePritisnuto; any other value clears it on
	/// the object named by pom, not arg.
	/// </summary>
	void AnimacijaDugmeta(string arg,int on){
		if(on == 0){
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
		}
		else{
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
		}
	}

	string RaycastFunct(Vector3 tach){
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 30f)){
		return hit.transform.name;
		}
		return string.Empty;
	}
	
}
