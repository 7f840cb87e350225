/*
 * Runs a two-sided tap game. Update moves Levo right and Desno left, and sends left-half taps to
 * KlikLevo and right-half taps to KlikDesno, with one tap per side each round. ProveriSkok scores
 * when the active left piece ends right of the active right piece, and KrajJedne starts Nova,
 * which picks the next layout after a delay that depends on the score. Poginuo ends the run and
 * banks the score, and PocniOpet restores the starting state.
 */
using UnityEngine;
using System.Collections;

public class KontrolaWatchOut : MonoBehaviour {
	
	public AudioSource NovcicSound;
	public AudioSource GameOver;
	public AudioSource Jump;
	public AudioSource dugme;
	public SpriteRenderer Belo;
	public SpriteRenderer Sivo;
	public SpriteRenderer Belo2;
	public SpriteRenderer Sivo2;
	public GameObject PrvaPozadina,DrugaPozadina;
	public Color[] Boje;
	public TextMesh Brojka;
	public TextMesh BrojkaCoins;
	public TextMesh BrojkaCoinsFinal;
	/// <summary>
	/// The score, which goes up by 2 per scored round and is added to the stored coin total on
	/// death.
	/// </summary>
	private int broj;
	public Transform Levo;
	public Transform Desno;
	public GameObject[] Delovi;
	/// <summary>
	/// Taps taken this round on each side, each capped at 1; Nova and PocniOpet reset them to 0.
	/// </summary>
	private int BrojKlikaLevo, BrojKlikaDesno;
	/// <summary>
	/// True enables Delovi[0] and [3], false enables Delovi[1] and [2]; the value also picks which
	/// piece each side's tap animates.
	/// </summary>
	private bool LevoVeliki;
	/// <summary>
	/// Set by Poginuo and cleared by PocniOpet; while it is set, it blocks taps, scoring, new
	/// rounds and position resets.
	/// </summary>
	private bool Kraj;
	public GameObject KrajEkran;
	public TextMesh ScoreText;
	public TextMesh HighscoreText;
	private int BojaPoRedu;
	private float Mnozi = 50;
	/// <summary>
	/// Movement per second is Brzina*Mnozi, so the starting speed is 0.06*50 = 3 units per second.
	/// </summary>
	private float Brzina = 0.06f;
	public GameObject PauzaEkran,HUD;
	public GameObject novcic;
	private string rez = string.Empty,pom=string.Empty;
	
	public GameObject Levo1,Levo2,Desno1,Desno2;
	
	public GameObject zvezdice;
	
	// Use this for initialization
	void Start () 
	{
		if(Random.Range(0,100) < 50)
		{
			PustiLevoVeliki();
		}
		else
		{
			PustiDesnoVeliki();
		}
	}

	public void PromeniBoju()
	{	
		// Steps through the colors in a cycle, so with 3 colors the index goes 1, 2, 0, 1; only
		// Belo is recolored.
		BojaPoRedu = (BojaPoRedu + 1) % Boje.Length;
		
		Belo.color = Boje[BojaPoRedu];
	}
	
	/// <summary>
	/// Ends the run. The score is added to the stored coins, and the stored high score is replaced
	/// if it was beaten. In every branch the resulting best score is shown and sent to a
	/// Comunication object when one exists.
	/// </summary>
	public void Poginuo()
	{
		HUD.SetActive(false);
		Debug.Log("Kraj");
		GameOver.Play ();
		Kraj = true;
		ScoreText.text = broj.ToString();
		BrojkaCoinsFinal.text = broj.ToString();
		// GetInt returns 0 for a missing key, so the first run starts the coin total from zero.
		int coins = PlayerPrefs.GetInt ("brojKoina");
		int newcoins = coins + broj;
		PlayerPrefs.SetInt ("brojKoina", newcoins);
		
		if(PlayerPrefs.HasKey("HighScoreWatch"))
		{
			int HighScore  = PlayerPrefs.GetInt("HighScoreWatch");
			if(HighScore < broj)
			{
				HighscoreText.text = broj.ToString();
				PlayerPrefs.SetInt("HighScoreWatch",broj);
				if(GameObject.Find("Comunication") != null)
				{
					GameObject.Find("Comunication").SendMessage("ScoreZaWatchOut",broj, SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				HighscoreText.text = HighScore.ToString();
				if(GameObject.Find("Comunication") != null)
				{
					GameObject.Find("Comunication").SendMessage("ScoreZaWatchOut",HighScore, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		else
		{
			HighscoreText.text = broj.ToString();
			PlayerPrefs.SetInt("HighScoreWatch",broj);
			if(GameObject.Find("Comunication") != null)
			{
				GameObject.Find("Comunication").SendMessage("ScoreZaWatchOut",broj, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		StartCoroutine("UpaliZadnji");
		
		if(GameObject.Find("HolderZaZvezdiceWatchOut(Clone)") != null)
		{
			Destroy(GameObject.Find("HolderZaZvezdiceWatchOut(Clone)"));
		}
		
		
		
	}
	
	IEnumerator UpaliZadnji()
	{
		yield return new WaitForSeconds (1);
		KrajEkran.SetActive (true);
	}
	
	/// <summary>
	/// Half a second after a tap, compares the x of whichever left piece (Levo1 or Levo2) and right
	/// piece (Desno1 or Desno2) is active.
	/// </summary>
	IEnumerator ProveriSkok()
	{
		yield return new WaitForSeconds (0.5f);
		if(!Kraj)
		{	
		bool poen = false;
		if(Levo1.activeInHierarchy)
		{
			if(Desno1.activeInHierarchy)
			{
				if(Levo1.transform.position.x > Desno1.transform.position.x)
				{
					poen = true;
				}
			}
			else
			{
				if(Levo1.transform.position.x > Desno2.transform.position.x)
				{
					poen = true;
				}
			}
		}
		else
		{
			if(Desno1.activeInHierarchy)
			{
				if(Levo2.transform.position.x > Desno1.transform.position.x)
				{
					poen = true;
				}
			}
			else
			{
				if(Levo2.transform.position.x > Desno2.transform.position.x)
				{
					poen = true;
				}
			}
		}
			
		if(poen)
		{
			// Turning the coin off first lets an already visible coin be enabled again, and
			// restarting Novcic gives it the full 0.7 s before stars spawn and it hides.
			novcic.SetActive(false);
			novcic.SetActive(true);
			
			StopCoroutine("Novcic");
			StartCoroutine("Novcic");
			
			NovcicSound.Play();
			broj++;
			broj++;
			// broj only takes even values, so this fires at 10, 20, 30, which is every fifth
			// scored round.
			if(broj%5==0)
			{	
				PromeniBoju();
			}
			// The speed gain is +0.003 below 10 and +0.002 from 10 on; after the first score, for
			// example, Brzina is 0.063.
			if(broj < 10)
			{
				Brzina += 0.003f;
			}
			else if(broj < 20)
			{
				Brzina += 0.002f;
			}
			else
			{
				Brzina += 0.002f;
			}
			Brojka.text = broj.ToString();
			BrojkaCoins.text = broj.ToString();
		}
		yield return new WaitForSeconds (0.5f);
		}
	}
	
	IEnumerator Novcic()
	{
		yield return new WaitForSeconds (0.7f);
		
		GameObject zvez = GameObject.Instantiate(zvezdice) as GameObject;
		zvez.transform.position = novcic.transform.GetChild(0).transform.position;
		
		novcic.SetActive(false);
	}
	
	/// <summary>
	/// When the app is backgrounded mid-run, freezes time and shows the pause screen, unless that
	/// screen is already open.
	/// </summary>
	void OnApplicationPause(bool paused) {
		if (paused) {

			if(!Kraj)
			{
				if(!PauzaEkran.activeInHierarchy)
				{
					Debug.Log("pauza");
					Time.timeScale = 0;
					PauzaEkran.SetActive(true);
					HUD.SetActive(false);
				}
			}

		}
	}
	
	// Update is called once per frame
	void Update () 
	{		
		// Marks a press handled this frame so that the release block below is skipped in the same
		// frame.
		bool klikObradjen = false;
		if(Input.GetMouseButtonDown(0))
		{
			// Presses are ignored once both sides have tapped this round.
			if(BrojKlikaLevo != 1 || BrojKlikaDesno != 1)
			{
			if(!Kraj)
			{
				if(!PauzaEkran.activeInHierarchy)
				{	
					klikObradjen = true;
					// Pressing the pause button only animates it down; the pause itself happens on
					// release.
					rez = RaycastFunct(Input.mousePosition);
					if(rez == "PauzaDugme")
					{
						AnimacijaDugmeta(rez, 0);//dugme na dole
					}
					else{
				// The world x of the tap picks the side, and anything left of 0 counts as the left
				// side.
				if(Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
				{
					if(BrojKlikaLevo == 0)
					{
						Jump.Play();
						KlikLevo();
						BrojKlikaLevo++;
						// On the round's first tap, any earlier check is cancelled; a second tap
						// starts another check that runs alongside it.
						if(BrojKlikaDesno+BrojKlikaLevo == 1)
						{
							StopCoroutine("ProveriSkok");
						}
						StartCoroutine("ProveriSkok");
					}
				}
				else
				{
					if(BrojKlikaDesno == 0)
					{
						Jump.Play();
						KlikDesno();
						BrojKlikaDesno++;
						if(BrojKlikaDesno+BrojKlikaLevo == 1)
						{
							StopCoroutine("ProveriSkok");
						}
						StartCoroutine("ProveriSkok");
					}
				}
					}
				} 
			}
			}
		}
		// Runs even while paused or after game over. A release over PauzaDugme pauses the game,
		// and any release un-presses the remembered button.
		if(!klikObradjen && Input.GetMouseButtonUp(0))
		{	
			rez = RaycastFunct(Input.mousePosition);
			if(rez == "PauzaDugme")
			{
				Debug.Log("pauza");
				dugme.Play();
				Time.timeScale = 0;
				PauzaEkran.SetActive(true);
				HUD.SetActive(false);
			}
			AnimacijaDugmeta(rez,1);//dugme na gore

		}
		
		// Movement is scaled by deltaTime, so it also halts while timeScale is 0.
		if(!PauzaEkran.activeInHierarchy)
		{		
		if(!Kraj)
		{		
		Levo.transform.position = Vector3.MoveTowards(Levo.transform.position,new Vector3(1000,Levo.transform.position.y,0),Brzina*Time.deltaTime*Mnozi);
		Desno.transform.position = Vector3.MoveTowards(Desno.transform.position,new Vector3(-1000,Desno.transform.position.y,0),Brzina*Time.deltaTime*Mnozi);
		}
		else
		{
			// After game over only one mover keeps going: Levo when LevoVeliki is set, otherwise
			// Desno.
			if(LevoVeliki)
			{
				Levo.transform.position = Vector3.MoveTowards(Levo.transform.position,new Vector3(1000,Levo.transform.position.y,0),Brzina*Time.deltaTime*Mnozi);;
			}
			else
			{
				Desno.transform.position = Vector3.MoveTowards(Desno.transform.position,new Vector3(-1000,Desno.transform.position.y,0),Brzina*Time.deltaTime*Mnozi);
			}
		}
			
		}
	}
	
	/// <summary>
	/// Kraj must be cleared before VratiPozicije, which does nothing while Kraj is set.
	/// </summary>
	public void PocniOpet()
	{
		Kraj = false;
		VratiPozicije();
		broj = 0;
		Brojka.text = "0";
		BrojkaCoins.text = "0";
		Brzina = 0.06f;
		BojaPoRedu = 0;
		Belo.color = Boje[BojaPoRedu];
		BrojKlikaLevo = 0;
		BrojKlikaDesno = 0;
	}
	
	public void KlikLevo()
	{
		Debug.Log("KlikLevo");
		if(LevoVeliki)
		{
			Delovi[0].GetComponent<Animation>().Play("Skok");
		}
		else
		{
			Delovi[1].GetComponent<Animation>().Play("Skok");
		}
	}
	
	/// <summary>
	/// Stopping Nova first leaves at most one pending round switch, so repeated calls only restart
	/// the delay.
	/// </summary>
	public void KrajJedne()
	{

		StopCoroutine("Nova");
		if(!Kraj)
		{
			StartCoroutine("Nova");
		}
	}
	
	/// <summary>
	/// The wait shrinks as the score rises: 0.5 s below 5, 0.4 s below 10, 0.3 s below 20, then 0.2
	/// s, so broj 12 waits 0.3 s.
	/// </summary>
	IEnumerator Nova()
	{
		if(broj < 5)
		{
			yield return new WaitForSeconds (0.5f);
		}
		else if(broj < 10)
		{
			yield return new WaitForSeconds (0.4f);
		}
		else if(broj < 20)
		{
			yield return new WaitForSeconds (0.3f);
		}
		else
		{
			yield return new WaitForSeconds (0.2f);
		}
		// Checked again because Poginuo may have run during the wait.
		if(!Kraj)
		{
			BrojKlikaLevo = 0;
			BrojKlikaDesno = 0;
			if(Random.Range(0,100) < 50)
			{
				PustiLevoVeliki();
			}
			else
			{
				PustiDesnoVeliki();
			}
		}
	}
	
	public void KlikDesno()
	{
		if(LevoVeliki)
		{
			Delovi[3].GetComponent<Animation>().Play("Skok");
		}
		else
		{
			Delovi[2].GetComponent<Animation>().Play("Skok");
		}
	}
	
	/// <summary>
	/// Puts the pieces back at x ±2.55 and both movers at local (-10, 1.01); after game over it
	/// does nothing.
	/// </summary>
	public void VratiPozicije()
	{
		if(!Kraj)
		{
			Delovi[0].transform.localPosition = new Vector3(-2.55f,0,0);
			Delovi[1].transform.localPosition = new Vector3(-2.55f,0,0);
			Delovi[2].transform.localPosition = new Vector3(2.55f,0,0);
			Delovi[3].transform.localPosition = new Vector3(2.55f,0,0);
			Levo.transform.localPosition = new Vector3(-10,1.01f,0);
			Desno.transform.localPosition = new Vector3(-10,1.01f,0);
		}
	}
	
	public void PustiDesnoVeliki()
	{
		LevoVeliki = false;
		VratiPozicije();
		
		Delovi[0].SetActive(false);
		Delovi[1].SetActive(true);
		Delovi[2].SetActive(true);
		Delovi[3].SetActive(false);
	}
	
	public void PustiLevoVeliki()
	{
		LevoVeliki = true;
		VratiPozicije();
		
		Delovi[0].SetActive(true);
		Delovi[1].SetActive(false);
		Delovi[2].SetActive(false);
		Delovi[3].SetActive(true);
	}
	
	/// <summary>
	/// With on 0, stores the button name and sets dugmePritisnuto. Otherwise it clears the flag on
	/// the stored name, so a release un-presses the button pressed earlier even if the pointer has
	/// moved away.
	/// </summary>
	void AnimacijaDugmeta(string arg, int on)
	{
		if(on == 0)
		{
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{	
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
		}
		else
		{
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{	
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units along the camera ray, or an empty
	/// string when nothing is hit.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{	
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
		
		if(Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	
}
