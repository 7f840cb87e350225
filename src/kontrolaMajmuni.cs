/*
 * Runs one round of the shooting game. A sphere rotates in Update, and a click fires a projectile
 * from pozNisana at the sphere's current angle toward the monkeys above and below. Round state
 * lives in public static flags and counters, which other components such as kontrolaEkrana and
 * kretanjeMajmunaDole read and write without references. Pucaj counts each shot, spawns a normal,
 * shrinking or bomb projectile according to flags set by ProveriKojiJeSledeciMetak, and raises
 * rotation and monkey speeds at fixed shot counts. Hits come back through PogodjenMajmun,
 * SmanjiMajmuna and PogodjenaGranicaBombom, which add coins and play effects. Pause is opened
 * through upaliEkran.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kontrolaMajmuni : MonoBehaviour {
	
	public Camera HudCamera;
	/// <summary>
	/// Name of the HUD object under the pointer at mouse-down. It is compared on mouse-up, so a
	/// button only acts when pressed and released on the same object.
	/// </summary>
	string rez2dKamera;
	
	public GameObject grafikaKuglaObicna;
	public GameObject grafikaKuglaBomba;

	public GameObject metakPrefab;
	public GameObject metakSmanjivanjePrefab;
	public GameObject bombaPrefab;

	public GameObject MajmunGore;
	public GameObject MajmunDole;
	
	private GameObject metak;
	public GameObject sfera;
	public GameObject MajmuniAnimacija;
	
	public GameObject efekatGore;
	public GameObject efekatDole;
	public GameObject dimGoreEfekat;
	public GameObject dimDoleEfekat;
	public GameObject shakeCamera;
	
	public GameObject Hud;
	public Transform pozNisana;
	
	/// <summary>
	/// Sphere rotation speed in degrees per second. It starts at 130, is multiplied by 1.12 every
	/// fifth shot, and decays to 0 after the round ends.
	/// </summary>
	float brzinaOkretanja;
	float brzinaOkretanjaSarene;
	float ugao;
	
	public TextMesh brojMetkovatxt;
	public TextMesh HudScoreTXT;
	public TextMesh HudCoinsTXT;	
	/// <summary>
	/// When true, PodesiNaPocetku sets the shot count to 2, except in world 9, after the HUD has
	/// already shown 0.
	/// </summary>
	private bool testmod = false;
	/// <summary>
	/// Set on every shot to freeze the rotation. Nastavi clears it 0.03 s later.
	/// </summary>
	private bool stani = false;
	/// <summary>
	/// Shared round state. Because these are static, they outlive scene reloads, and
	/// kontrolaEkrana.Start resets them.
	/// </summary>
	public static bool tutorijal;
	public static bool krajIgre;
	public static bool pauza;
	public static bool restart;
	public static bool gamePlay;
	public static bool KretanjeMajmuna;
	public static bool aktivnaBomba;
	public static bool aktivnoSmanjivanje;
	public static bool blokirajPucanje;
	public static bool prviUdario;
	public static bool StartStopNivo;
	public static bool zastaniStartStop;
	public static bool animacijaZaKrajIgre;
	public kontrolaEkrana upaliEkran;
	
	/// <summary>
	/// Roll from the last shot, 0 to 99. ProveriKojiJeSledeciMetak picks a bomb when it is below
	/// verovatnocaPojavljivaljaBombe. Start sets it to that threshold plus one, so no bomb is
	/// chosen before the first shot.
	/// </summary>
	int rand;
	int brojMetkova;
	int brojPogodakaMajmunGore;
	int brojPogodakaMajmunDole;
	int smer = -1;
	
	
	public static int scoreBroj;
	public static int coinsBroj;
	
	/// <summary>
	/// Percent chances compared against Random.Range(0,100) rolls, so 10 means 10 of 100 outcomes.
	/// </summary>
	int verovatnocaPojavljivaljaBombe = 10;
	int verovatnocaSmanjivanja = 10;
	public kontrolaZvukaMajmuni pustiZvuk;
	
	bool smanjenMajmunGore;
	bool smanjenMajmunDole;
	
	/// <summary>
	/// Name of the last pressed button, kept between the press and release halves of
	/// AnimacijaDugmeta.
	/// </summary>
	string pom = string.Empty;
	
	public static int KojiSvet = 1;
	#region Brzi Dodaci
	
	#endregion
	
	#region OnEnable / OnDisable / Start
	/// <summary>
	/// Enabling or disabling this component toggles gamePlay and the HUD together.
	/// </summary>
	void OnEnable()
	{
		gamePlay = true;
		
		Hud.SetActive(true);		
	}

	void OnDisable()
	{
		gamePlay = false;
		
		Hud.SetActive(false);		
	}
	
	void Start ()
	{		
		PodesiNaPocetku();
		
		rand = verovatnocaPojavljivaljaBombe + 1;
	}
	#endregion
	
	#region Metode
	/// <summary>
	/// Zeroes the shot, score and coin counts and their HUD texts. It restores the normal
	/// projectile graphic, rotation speed 130 and direction -1, monkey speeds of 1.0, and the
	/// default chance values.
	/// </summary>
	public void PodesiNaPocetku(){
		
		sfera.SetActive(true);
		
		(brojMetkovatxt.GetComponent<MeshRenderer>()).enabled = true;
		
		grafikaKuglaObicna.SetActive(true);
		grafikaKuglaBomba.SetActive(false);
		
		brojMetkova = 0;
		scoreBroj = brojMetkova;
		coinsBroj = brojMetkova;
		HudScoreTXT.text = scoreBroj.ToString ();
		HudCoinsTXT.text = coinsBroj.ToString ();
		
		brojMetkovatxt.text = brojMetkova.ToString();
		if(testmod && KojiSvet != 9)
			brojMetkova = 2;
		
		smer = -1;
		brzinaOkretanja = 130;
		brojPogodakaMajmunDole = 0;
		brojPogodakaMajmunGore = 0;
		
		kretanjeMajmunaDole.brzinaMajmunaDole = 1.0f; 
		kretanjeMajmunaGore.brzinaMajmunaGore = 1.0f; 
		verovatnocaSmanjivanja = 15;
		verovatnocaPojavljivaljaBombe = 10;
	}	
	#endregion
	
	#region Update / Pucaj / Nastavi
	void Update() { 
		
		// Rotation runs only during play, out of pause and the tutorial, and while no recent shot
		// has frozen it. Scaling by deltaTime keeps the speed per second independent of frame
		// rate.
		if (!stani && gamePlay && !pauza && !tutorijal) {	
			sfera.transform.Rotate(0, 0 , brzinaOkretanja * Time.deltaTime * smer);
		}
		
		// After the round ends, each frame removes 5 × deltaTime of the current speed, which gives
		// an exponential slow-down. At 60 fps that is about 8% per frame, clamped at 0.
		if(krajIgre && brzinaOkretanja > 0)
		{
			if(brzinaOkretanja > 0)
			{
				brzinaOkretanja -= Time.deltaTime * brzinaOkretanja * 5;
				if(brzinaOkretanja < 0) brzinaOkretanja = 0;
			}
			else brzinaOkretanja = 0;
			
			if(brzinaOkretanjaSarene > 0)
			{
				brzinaOkretanjaSarene -= Time.deltaTime * brzinaOkretanjaSarene * 5;
				if(brzinaOkretanjaSarene < 0) brzinaOkretanjaSarene = 0;
			}
			else brzinaOkretanjaSarene = 0;
		}		
		
		// On press, any object other than the pause button fires a shot if play allows it and no
		// PauzaEkran object exists. blokirajPucanje is set first, so further clicks do nothing
		// until something clears it.
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct(Input.mousePosition);			
			if(rez2dKamera != "PauzaDugme")
			{
				if(gamePlay && !pauza && !krajIgre && !tutorijal && !blokirajPucanje && GameObject.Find("PauzaEkran") == null){					
					blokirajPucanje = true;
					Pucaj();					
				}
			}
			else
				AnimacijaDugmeta(rez2dKamera,0);
        }
		else if(Input.GetMouseButtonUp(0))
		{
			string rez = RaycastFunct(Input.mousePosition);
			if(rez2dKamera == rez)
		   	{
				if(rez == "PauzaDugme")
				{
					if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(1);
	          	  	UpaliPauzu();
					AnimacijaDugmeta(rez2dKamera, 1);		
		   		}
			}
		}	

		// Unity also reports the Android back key as Escape. It first dismisses the ad when
		// Comunication.Chartboost is set; otherwise it pauses during active play.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(Comunication.Chartboost)
			{
				if (GameObject.Find ("Comunication") != null)
				{
					GameObject.Find ("Comunication").SendMessage("SkloniChartboost");			
				}
			}
			else if(gamePlay && !pauza && !krajIgre && !tutorijal && GameObject.Find("PauzaEkran") == null)
			{
				Debug.Log("Palim Pauzu iz gameplay");
				UpaliPauzu();
			}
		}
	}
	/// <summary>
	/// Counts the shot in both brojMetkova and scoreBroj, rolls rand for the next projectile
	/// choice, and freezes rotation. It then spawns the prefab chosen by the bomb and shrinking
	/// flags at pozNisana, with bomb taking priority, and launches it with the sphere's current z
	/// angle.
	/// </summary>
	void Pucaj(){
		
		brojMetkova += 1;
		scoreBroj += 1;
		HudScoreTXT.text = scoreBroj.ToString ();
		if(brojMetkova >= 0){
			brojMetkovatxt.text = brojMetkova.ToString();
			
			rand = Random.Range(0,100);					
			stani = true;
			
			ugao = sfera.transform.eulerAngles.z;
			if(aktivnaBomba){
				metak = (GameObject)Instantiate(bombaPrefab);
	   			metak.transform.position = pozNisana.position;
				if(pustiZvuk != null)
					pustiZvuk.PustiZvuk(7);
			}
			else if(aktivnoSmanjivanje)
			{
				metak = (GameObject)Instantiate(metakSmanjivanjePrefab);
	   			metak.transform.position = pozNisana.position;
			}
			else{
				if(pustiZvuk != null)
					pustiZvuk.PustiZvuk(2);
				metak = (GameObject)Instantiate(metakPrefab);
	   			metak.transform.position = pozNisana.position;				
			}
			
	   		metak.GetComponent<KretanjeBanana>().KreciSe(ugao);
			
			sfera.GetComponent<Animation>().Play("pucanjeAnim");
			
			if(brojMetkova > 0)
				StartCoroutine("Nastavi");	
			
			// Speed-ups are keyed to the shot count just incremented above.
			PovecajBrzinuOkretanjaSfereiMajmuna();		
		}
	}
	IEnumerator Nastavi(){
		yield return new WaitForSeconds(0.03f);
		stani = false;
		if(shakeCamera.activeInHierarchy)
			shakeCamera.SetActive(false);
	}	
	
	/// <summary>
	/// Picks the next projectile. rand from the last shot gives a bomb below the threshold, so with
	/// 10, rolls 0 to 9. After more than 12 shots, a fresh roll against verovatnocaSmanjivanja (15)
	/// sets aktivnoSmanjivanje, and a separate roll sets StartStopNivo. Both the bomb and shrinking
	/// flags can end up true; Pucaj then uses the bomb. The graphics and camera shake only change
	/// once a shot has been fired.
	/// </summary>
	public void ProveriKojiJeSledeciMetak()
	{
		aktivnaBomba = false;
		aktivnoSmanjivanje = false;
		if(pustiZvuk != null)
			pustiZvuk.ZaustaviZvuk(7);
		if(rand < verovatnocaPojavljivaljaBombe){
			aktivnaBomba = true;
			aktivnoSmanjivanje = false;
			if(pustiZvuk != null && !krajIgre)
				pustiZvuk.PustiZvuk(7);
		}
		
		if(brojMetkova > 12){
			int rand2 = UnityEngine.Random.Range(0,100);
			
			if(rand2 < verovatnocaSmanjivanja){ 
				aktivnoSmanjivanje = true;
			}
			else {
				aktivnoSmanjivanje = false;
			}
		}
		
		if(brojMetkova > 12){
			int rand2 = UnityEngine.Random.Range(0,100);
			
			if(rand2 < verovatnocaSmanjivanja){ 
				StartStopNivo = true;
			}
			else {
				StartStopNivo = false;
			}
		}
		
		if(brojMetkova > 0){
			
			if(aktivnaBomba){
				grafikaKuglaObicna.SetActive(false);
				grafikaKuglaBomba.SetActive(true);
				if(!krajIgre){
					shakeCamera.SetActive(true);
				}
				
				if(pustiZvuk != null && !krajIgre)
					pustiZvuk.PustiZvuk(7);
			}
			else {
				grafikaKuglaObicna.SetActive(true);
				grafikaKuglaBomba.SetActive(false);
			}			
		}
	}
	
	/// <summary>
	/// Raises music pitch by 0.025 every 10th shot and rotation by ×1.12 every 5th, so after shot
	/// 10 the speed is 130 × 1.12 × 1.12 ≈ 163. At shot 10 the monkeys start moving at 1.8. From
	/// shot 25 on, every fifth shot multiplies their speed by 1.1, giving 1.98 at shot 25.
	/// </summary>
	void PovecajBrzinuOkretanjaSfereiMajmuna()
	{
		if(brojMetkova % 10 == 0 && pustiZvuk != null)
			pustiZvuk.Zvuci[0].GetComponent<AudioSource>().pitch += 0.025f;
		if(brojMetkova % 5 == 0)
		{
			brzinaOkretanja *= 1.12f;
		}
		
		if(brojMetkova == 10){
			kretanjeMajmunaDole.brzinaMajmunaDole = 1.8f; 
			kretanjeMajmunaGore.brzinaMajmunaGore = 1.8f;
			KretanjeMajmuna = true;
			KretanjeMajmunaAnim(KretanjeMajmuna);
		}
		else if(brojMetkova > 20 && brojMetkova % 5 == 0){
			kretanjeMajmunaDole.brzinaMajmunaDole *= 1.1f;
			kretanjeMajmunaGore.brzinaMajmunaGore *= 1.1f;
	
		}
	}
	#endregion
	
	#region Kolizija / Mesto
	/// <summary>
	/// arg is the name of the monkey hit. A bomb hit only plays an animation and smoke here, with
	/// no coins. Otherwise, a hit on a shrunk monkey restores its size and speed for 2 coins, and a
	/// hit on a normal monkey gives 1 coin. The per-monkey hit counters wrap to 0 at 10.
	/// </summary>
	public void PogodjenMajmun(string arg)
	{
		if(arg == "MajmunGore") {
			if(aktivnaBomba){
				if(smanjenMajmunGore)
					MajmunGore.GetComponent<Animation>().Play("MajmunEfekatMali");
				else
					MajmunGore.GetComponent<Animation>().Play("MajmunEfekat");
				dimGoreEfekat.SetActive(true);
			}
			
			else{
				if(smanjenMajmunGore){
					smanjenMajmunGore = false;
					MajmunGore.GetComponent<Animation>().Play("MajmunPovecanje");
					MajmunGore.GetComponent<kretanjeMajmunaGore>().PodesiBrzinuGore("povecaj");						
					if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(8);
					coinsBroj += 2;
					HudCoinsTXT.text = coinsBroj.ToString ();
				}
				else{
					MajmunGore.GetComponent<Animation>().Play("MajmunEfekat");
					if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(3);
					coinsBroj += 1;
					HudCoinsTXT.text = coinsBroj.ToString ();
				}
				
				brojPogodakaMajmunGore += 1;
				if(brojPogodakaMajmunGore == 10)
				{
					brojPogodakaMajmunGore = 0;
				}
					
				efekatGore.SetActive(true);				
			}
		}
		
		else if(arg == "MajmunDole") {
			if(aktivnaBomba){
				if(smanjenMajmunDole)
					MajmunDole.GetComponent<Animation>().Play("MajmunEfekatMali");
				else
					MajmunDole.GetComponent<Animation>().Play("MajmunEfekat");
				dimDoleEfekat.SetActive(true);
			}			
			else{
				if(smanjenMajmunDole){
					smanjenMajmunDole = false;
					MajmunDole.GetComponent<Animation>().Play("MajmunPovecanje");
					MajmunDole.GetComponent<kretanjeMajmunaDole>().PodesiBrzinuDole("povecaj");
					if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(8);					
					coinsBroj += 2;
					HudCoinsTXT.text = coinsBroj.ToString ();
				}
				else{
					MajmunDole.GetComponent<Animation>().Play("MajmunEfekat");	
					if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(3);
					coinsBroj += 1;
					HudCoinsTXT.text = coinsBroj.ToString ();
				}
				brojPogodakaMajmunDole += 1;
				if(brojPogodakaMajmunDole == 10)
				{
					brojPogodakaMajmunDole = 0;
				}
					
				efekatDole.SetActive(true);							
			}
		}
	}
	
	/// <summary>
	/// Each hit gives 1 coin. The first hit shrinks the monkey and changes its collider and speed
	/// through PodesiBrzinu. Later hits while it is shrunk only play an effect.
	/// </summary>
	public void SmanjiMajmuna(string arg)
	{
		if(arg == "MajmunGore"){
			coinsBroj += 1;
			HudCoinsTXT.text = coinsBroj.ToString ();
			if(!smanjenMajmunGore){
				MajmunGore.GetComponent<Animation>().Play("MajmunSmanjivanje");
				smanjenMajmunGore = true;
				MajmunGore.GetComponent<kretanjeMajmunaGore>().PodesiBrzinuGore("smanji");
				if(pustiZvuk != null)
							pustiZvuk.PustiZvuk(5);
			}
			else if(smanjenMajmunGore){
				MajmunGore.GetComponent<Animation>().Play("MajmunEfekatMali");
				if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(3);
			}
		}
		else if(arg == "MajmunDole"){
			coinsBroj += 1;
			HudCoinsTXT.text = coinsBroj.ToString ();
			if(!smanjenMajmunDole){
				MajmunDole.GetComponent<Animation>().Play("MajmunSmanjivanje");
				smanjenMajmunDole = true;
				MajmunDole.GetComponent<kretanjeMajmunaDole>().PodesiBrzinuDole("smanji");
				if(pustiZvuk != null)
							pustiZvuk.PustiZvuk(5);
			}
			else if(smanjenMajmunDole){
				MajmunDole.GetComponent<Animation>().Play("MajmunEfekatMali");
				if(pustiZvuk != null)
						pustiZvuk.PustiZvuk(3);
			}
		}
	}
	
	public void Promasen(){
		MajmunDole.GetComponent<Animation>().Play("MajmunPromasen");
		MajmunGore.GetComponent<Animation>().Play("MajmunPromasen");
	}
	
	public void KretanjeMajmunaAnim(bool kretanje)
	{
		if(kretanje) MajmuniAnimacija.GetComponent<Animation>().enabled = true; 
		else MajmuniAnimacija.GetComponent<Animation>().enabled = false;
	}
	
	public void PogodjenaGranicaBombom()
	{
		coinsBroj += 2;
		HudCoinsTXT.text = coinsBroj.ToString ();
	}
	
	/// <summary>
	/// Disables both monkey colliders so no further hits register. After 1 s it sets
	/// animacijaZaKrajIgre, which makes kretanjeMajmunaDole run the monkey off at speed 6.
	/// </summary>
	public void KrajIgreAnimacija()
	{
		shakeCamera.SetActive(false);
		MajmunDole.GetComponent<BoxCollider2D>().enabled = false;
		MajmunGore.GetComponent<BoxCollider2D>().enabled = false;
		StartCoroutine(AnimKrajIgre());
	}
	
	IEnumerator AnimKrajIgre () {
		yield return new WaitForSeconds(1);
		animacijaZaKrajIgre = true;
	}
	
	void UpaliPauzu()
	{
		upaliEkran.UpaliEkran(2);
	}
	
	/// <summary>
	/// When the app is paused during active play, the pause screen (screen 2) opens.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if(pause)
		{
			if(gamePlay && !krajIgre && !tutorijal){
				UpaliPauzu();
			}
		}
	}
	
	/// <summary>
	/// on 0 remembers arg and presses that object's Animator. Any other value releases the
	/// remembered object and ignores arg.
	/// </summary>
	void AnimacijaDugmeta(string arg, int on)
	{
		if(on == 0)
		{
			pom = arg;
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);		
				}
			}
		}
		else 
		{
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);			
				}
			}
		}		
	}
	
	/// <summary>
	/// Casts a ray from the HUD camera through the screen point, shifted 4.71 along z, for up to 30
	/// units. It returns the name of the first 3D collider hit, or an empty string.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ra = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
		if(Physics.Raycast (ra, out hit, 30)){
				return hit.transform.name;
		}
		return string.Empty;
	}
	#endregion
}
