/*
 * Runs the end-of-game screen. On enable it marks the mini-game finished, saves a new high score,
 * adds the round's coins to the stored total, fills the texts and sends messages to the
 * "Comunication" object. Awake counts deaths and starts an ad request on every second one. Update
 * turns a press and release on the same HUD object into a button action, and Restart stays blocked
 * for 0.3 s after the screen appears. When Comunication.Chartboost is set, Back sends
 * SkloniChartboost; otherwise Back opens the loader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KrajIgreEkran : MonoBehaviour
{
    public Camera HudCamera;
    private string rez2dKamera;
	
	
	public int KojaIgrica;
	public string reklameParametar;
	
	/// <summary>
	/// Set true in OnEnable and cleared by OdblokirajKlik; only the Restart branch checks it.
	/// </summary>
	private bool blokirajKLik;
	
	public TextMesh lastScoreTXT;
	public TextMesh highScoreTXT;
	public TextMesh CoinsScoreTXT;
	

	public kontrolaZvukaMajmuni pustiZvuk;
	public GameObject loader;
	// Use this for initialization
	void Awake () {
        
		Reklame();
	}
	
	IEnumerator OdblokirajKlik(){
		
		
		yield return new WaitForSeconds(0.3f);
		
		blokirajKLik = false;
	}
	
	/// <summary>
	/// Half a second after the screen shows, this resets the first sound's pitch and volume to 1.
	/// </summary>
	IEnumerator UpaliPozadinsku(){
		
		yield return new WaitForSeconds(0.5f);
		
		
		if(pustiZvuk != null)
		{
			pustiZvuk.Zvuci[0].GetComponent<AudioSource>().pitch = 1.0f;
		}
		
		
		if(pustiZvuk != null)
		{
			pustiZvuk.Zvuci[0].GetComponent<AudioSource>().volume = 1.0f;
		}
		
		
	}
	
	void OnEnable(){
		
		
		ConstSet.finishedMiniGame = true;
		ConstSet.miniGamesCounter++;
		
		// krajIgre stays true while this screen is enabled, and OnDisable clears it; the Back key
		// opens the loader only while it is set.
		kontrolaMajmuni.krajIgre = true;
		
		
		//daj banane za achivmente
		if(GameObject.Find("AchievementsCounter") != null){
			
			AchCounter counter =  GameObject.Find("AchievementsCounter").GetComponent<AchCounter>(); 
			counter.PovecajBanana();
		}
		
		
		
		
		StartCoroutine("UpaliPozadinsku");
		
		blokirajKLik = true;
		StartCoroutine(OdblokirajKlik());
		
		//da li je rekord
		int HighScore = PlayerPrefs.GetInt("ScoreMajmuni" , 0);
		
		int lastScore = kontrolaMajmuni.scoreBroj;
		
		// Example: with 120 stored and 150 this round, both texts show 150PT and 150 is saved; a
		// round of 90 leaves 120 stored and shows 90PT and 120PT.
		if(lastScore > HighScore){HighScore = lastScore;PlayerPrefs.SetInt("ScoreMajmuni" , HighScore);}
		
		lastScoreTXT.text = lastScore.ToString()+"PT";
		highScoreTXT.text = HighScore.ToString()+"PT";
		
		

		CoinsScoreTXT.text = kontrolaMajmuni.coinsBroj.ToString();

		
		
		
		
		
		// A missing key reads as 0, so the first round stores just that round's coins; later
		// rounds add onto the total.
		int pomBrKoina = PlayerPrefs.GetInt("brojKoina");
		
		int tempBrKoina;
		
		
		tempBrKoina = pomBrKoina + kontrolaMajmuni.coinsBroj;
		
		PlayerPrefs.SetInt("brojKoina" , tempBrKoina );
		
		
		// The high score, not this round's score, is what gets sent with ScoreZaMajmune.
		int srce = HighScore;
		
		if(GameObject.Find("Comunication"))
		{
			
			GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj",reklameParametar);
			
			// DontRequireReceiver suppresses the error if nothing handles ScoreZaMajmune; the
			// message above has no such option.
			GameObject.Find("Comunication").SendMessage	("ScoreZaMajmune",srce,SendMessageOptions.DontRequireReceiver);
			
		}
		
		
	}

	void OnDisable()
	{
		kontrolaMajmuni.krajIgre = false;
	}

	void Update()
	{
		
		
		// A click counts only when press and release raycast to the same object name; releasing
		// elsewhere just resets the pressed button's animation.
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera,0);
		}else if(Input.GetMouseButtonUp(0)){
			string rez2dKameraPom = RaycastFunct(Input.mousePosition);
			
			// If both rays miss, both names are empty, and KlikNaObjekat receives "", which
			// matches no button.
			if(rez2dKamera == rez2dKameraPom){
				KlikNaObjekat(rez2dKameraPom);
			}
			AnimacijaDugmeta(rez2dKamera,1);
		}

		//Back key
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			if(Comunication.Chartboost)
			{
						
				if(GameObject.Find("Comunication") != null)
				{
					GameObject.Find("Comunication").SendMessage("SkloniChartboost");
							
				}
				
			}
			else
			{
					
					
					if(kontrolaMajmuni.krajIgre)
					{
						loader.SetActive(true);
					}
					
					
			}
		}

	}
	
	private void KlikNaObjekat(string imeObjekta){
		
		if(imeObjekta == "RestartDugme")
		{
		
			if(blokirajKLik == false)
			{
				if(pustiZvuk != null){pustiZvuk.PustiZvuk(1);}
			
				kontrolaMajmuni.restart = true;
				
				// restart is a static flag, so it is still set after the current scene reloads.
				Application.LoadLevel(Application.loadedLevel);
			}
			
		}
		else if(imeObjekta == "QuitDugme")
		{
		
			
			if(pustiZvuk != null){
				pustiZvuk.PustiZvuk(1);
			}
			
			loader.SetActive(true);
			
		}
		
		else if(imeObjekta == "LeaderboardDugme")
		{
			
			if(pustiZvuk != null)
			{
				pustiZvuk.PustiZvuk(1);
			}
			
			
			if(GameObject.Find("GooglePlay") != null)
			{
				GameObject.Find("GooglePlay").GetComponent<GPlayScript>().ShowLeaderBoard(KojaIgrica);
			}
			
		}
	}
	
	
	private void Reklame(){
		
		KrajIgrice.BrojSmrti++;
		
		
		// BrojSmrti is static and grows once per screen created: first screen gives 1 and no ad,
		// second gives 2 and starts PustiReklame, and so on for every even count.
		if(KrajIgrice.BrojSmrti % 2 == 0 ){
			
			StartCoroutine("PustiReklame");
		}
		
	}
	
	IEnumerator PustiReklame(){
		
		yield return new WaitForSeconds(0.8f);
		
		if(GameObject.Find("Comunication") != null)
		{
			GameObject.Find("Comunication").SendMessage("Reklame",reklameParametar);
		
		}
	}

	///PROVERENO I FUNKCIONISE
	private void AnimacijaDugmeta(string arg,int on){
		
		if(on == 0)
		{
			// pom remembers the pressed object, so the release resets that same object's animation
			// even if the pointer moved away.
			pom = arg;
			
			if(GameObject.Find(pom) != null)
			{
			if(GameObject.Find(pom).GetComponent<Animator>() != null ){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
			}
			}
			
		}
		else
		{
			if(GameObject.Find(pom) != null)
			{	
			if(GameObject.Find(pom).GetComponent<Animator>() != null ){
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
			}
			}
		}
		


		
	}
	
	private string pom = string.Empty;
	
	
	private string RaycastFunct(Vector3 tach){
		RaycastHit hitInfo;
		
		// The ray comes from the HUD camera and only reaches 3D colliders within 30 units; the
		// name of the hit object selects the button.
		Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward*4.71f));
		
		if (Physics.Raycast(ray, out hitInfo,30f)) {
			
			
			
			
			
			return hitInfo.transform.name;
		}
			
		
		// An empty string means nothing was hit.
		return string.Empty;
	}
}
