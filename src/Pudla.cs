/*
 * Drives the player character of a vertical jumping game: each physics step it reads device tilt
 * to move and wrap sideways, and each trigger contact is matched by object name to a bounce,
 * pickup, power-up or death. Power-up state lives in bool flags that coroutines and Invoke calls
 * clear after durations loaded from PlayerPrefs upgrade levels, and several of those flags block
 * other boosts while one runs. Points flow through PovecajPoene into the static PoeniBroj.
 * PoginuoSiSkroz handles death and may first show a one-time revive screen; Ozivi resumes play
 * from it, and PotvrdioSmrt finishes the run by saving coins, high score and statistics. Pauziraj
 * and Odpauziraj freeze and restore time, velocity and looping sounds.
 */
using System;
using System.Collections;
using UnityEngine;

public class Pudla : MonoBehaviour
{
    public AudioSource sakupljenNovcic;
	public TextMesh ScoreText, HighScoreText;
	/// <summary>
	/// Static, so it outlives this component and is reset to 0 in Start for each run; it is stored
	/// as a float but truncated to int when compared with the saved best.
	/// </summary>
	public static float PoeniBroj = 0;
    bool ElisaZvukTraje = false;
    bool RaketaZvukTraje = false;
	public GameObject HoverManja;
	public bool Ozivljavanje = false;

	public GameObject HUD;

    /// <summary>
    /// Selects which death counter SacuvajVrednosti increments; only the KrajIgre trigger sets it
    /// to false.
    /// </summary>
    private bool UbioGaMonster = true;
	/// <summary>
	/// Current power-up durations in seconds; UcitajTrajanja overwrites the 5F defaults from the
	/// tables below.
	/// </summary>
	private float DuzinaStit = 5F, DuzinaMagnet = 5F, DuzinaDupli = 5F, DuzinaElisa = 5F, DuzinaRaketa = 5F;
	/// <summary>
	/// Duration tables indexed by the saved upgrade level, so each level must be 0 to 4 or the
	/// lookup throws.
	/// </summary>
	private float[] DuzineSTITOVI = {5F,6F,7F,8F,9F},
					DuzineMAGNETI = {5F,6F,7F,8F,9F},
					DuzineDUPLI = {5F,6F,7F,8F,9F},
					DuzineELISE = {5F,6F,7F,8F,9F},
					DuzineRAKETE = {5F,6F,7F,8F,9F};
	/// <summary>
	/// Velocity captured by Pauziraj and written back by Odpauziraj, because the body keeps moving
	/// state that must survive the timeScale freeze.
	/// </summary>
	private Vector2 BrzinaVel;
	private float pommm;
	/// <summary>
	/// Tracks which way the two child sprites face, so each 180 degree flip happens once per change
	/// of direction and not every step.
	/// </summary>
	private bool Levo = true;

    float PocetnoVreme, KrajnjeVreme;

    /// <summary>
    /// Length of the current chain of consecutive Feder bounces; any ordinary landing or pickup
    /// that clears PrethodniJeSpring restarts the chain at 1.
    /// </summary>
    int SpringsInRow = 0;
	bool PrethodniJeSpring = false;

    float maxVisina = 0;

	public GameObject PauzaEkran, GameOverEkran, ManjaPudla;
	public GameObject Stit;
	public bool PokupljenStit = false;
	public GameObject MagnetEff;
	public bool Magnet = false;
    public GameObject MagnetColl;
	public bool Dupli = false;
	public bool ElisaUkljucena = false;
	public GameObject ElisaGame;
	public bool RaketaAktivna = false;
	public GameObject Zmaj1;
	public bool FederAktivan = false, OdskocnaAktivna = false;
	public TextMesh PoeniText;
	private float PoeniPom = 0f;
	private float vreme = 0f;
	public static bool ZmajKoske;
	public static bool Mrtav;
	/// <summary>
	/// Granica is the world x of the screen's left edge and its negation is the right edge.
	/// PozicijaPrethodnaPlatforma starts at -10 so the first platform above -8 scores, and
	/// PozicijaZaPravljenje is the height at which the last five-unit milestone fired.
	/// </summary>
	private float Granica, Direction, PozicijaPrethodnaPlatforma = -10F, PozicijaZaPravljenje = 0F;
	public KontrolaPlatformi Kontrola;
	/// <summary>
	/// Static and loaded from the "OdabranaPudla" key in OnEnable.
	/// </summary>
	public static int BrojkaZaAnimator = 0;
	private int BrojkaPudlica = 0;
	private int brojSkupljenihKoina = 0; // ZARADJENI NOVAC
	public TextMesh brojCoina;
	public TextMesh brojCoinaFinal;
	public GameObject revievEkran;
	/// <summary>
	/// Index map from the calls below: 0 and 2 are the loops for Elisa and Raketa, 1 Feder, 3
	/// platform bounce, 4 Odskocna, 6 death, 7 the breaking platform.
	/// </summary>
	public AudioSource[] Zvuci;

	/// <summary>
	/// Allows the revive screen to be offered only once per run.
	/// </summary>
	private bool jednomUpaliReviev = true;

    private void OnEnable()
    {
        BrojkaZaAnimator = PlayerPrefs.GetInt("OdabranaPudla");
        transform.GetChild(0).gameObject.SetActive(true);
    }

    void UcitajTrajanja() {
		
		// Keys that were never saved read as 0, which selects the first entry, 5 seconds.
		int NivoStit = PlayerPrefs.GetInt ("NivoStit");
		int NivoMagnet = PlayerPrefs.GetInt ("NivoMagnet");
		int NivoDupli = PlayerPrefs.GetInt ("NivoDupli");
		int NivoElisa = PlayerPrefs.GetInt ("NivoElisa");
		int NivoRaketa = PlayerPrefs.GetInt ("NivoRaketa");
		
		DuzinaStit = DuzineSTITOVI [NivoStit];
		DuzinaMagnet = DuzineMAGNETI [NivoMagnet];
		DuzinaDupli = DuzineDUPLI [NivoDupli];
		DuzinaElisa = DuzineELISE [NivoElisa];
		DuzinaRaketa = DuzineRAKETE [NivoRaketa];
	}

    void PustiPozadinsku(int Poz)
    {
        // Expects an object named "ZvuciSve" in the scene; GameObject.Find returns null otherwise
        // and the call throws.
        GameObject.Find("ZvuciSve").SendMessage("PromeniPozadinsku", Poz);
    }

    private void Start() {

		if (GameObject.Find ("Comunication") != null) {
			GameObject.Find ("Comunication").SendMessage ("ProveriVideoReklame");
		}

        // Both 2D and 3D gravity are set, so the bounce speeds used below are tuned against -20
        // and not Unity's default.
        Physics2D.gravity = new Vector2(0, -20);
        Physics.gravity = new Vector3(0, -20, 0);
		UcitajTrajanja ();
	
		// These statics keep their values across scene loads, so each new run has to reset them
		// here.
		Mrtav = false;
		BrzinaVel = new Vector2 (0, 0);
		PoeniBroj = 0;
		ZmajKoske = false;
		// Viewport origin mapped to world space gives the left edge; FixedUpdate mirrors it for
		// the right edge.
		Granica = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 0)).x;
		// Start time of the run, later subtracted in SacuvajVrednosti to get the play time.
		PocetnoVreme = Time.time;
	}


    void OnTriggerEnter2D(Collider2D other)
    {

        // Every ordinary platform variant shares one landing test and then branches on its name
        // for extra points and messages.
        if(other.name == "PlatformaDete" || other.name== "PlatformaDetePomeranje" || 
			other.name == "PlatformaPrekidac" || other.name == "PlatformaPojavljivanje" || other.name == "PlatformaDetePomeranje2"
			|| other.name == "PlatformaDeteLevo" || other.name == "PlatformaDeteGore"|| other.name == "PlatformaDeteNestaje" ||
            other.name == "PlatformaKadSkocis")
        {
            // A landing counts only while falling, so passing upward through a platform never
            // bounces.
            if (GetComponent<Rigidbody2D>().velocity.y < 0)
			{ 
			    // The platform centre must be more than 0.2 below the player and within 0.6
			    // horizontally; touching its side does nothing.
			    if (other.transform.position.y < transform.position.y-0.2F)
				{
					if (Mathf.Abs (other.transform.position.x - transform.position.x) < 0.6F) {
						// skocio si na platformu

						PrethodniJeSpring = false;
						// Points are given only for a platform more than 2 units above the last
						// scored one. Example: last at 10, new at 12.5 gives 10.5 > 10, so 20
						// points and the reference moves to 12.5; bouncing again on the same
						// platform only bounces.
						if (other.transform.position.y - 2 > PozicijaPrethodnaPlatforma)
						{
							// Sets vertical speed directly rather than adding force, so every
							// landing gives the same jump height whatever the fall speed.
							GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 13.7F);
							PozicijaPrethodnaPlatforma = other.transform.position.y;
							PovecajPoene (20);

                            PustiZvuk(3);
                        }
						else
						{
							PrethodniJeSpring = false;
							GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 13.7F);
                            PustiZvuk(3);
                        }

					    // Bonus points are added on top of the 20 above, and the parent object
					    // receives a message that changes its behaviour.
					    if (other.name == "PlatformaPrekidac") {
						    PovecajPoene (21);
						    other.transform.parent.gameObject.SendMessage ("PromeniStanje");

					    } else if (other.name == "PlatformaPojavljivanje") {
						    PovecajPoene (52);
						    other.transform.parent.gameObject.SendMessage ("SkocioNaMene");

					    } else if (other.name == "PlatformaDetePomeranje") {
						    PovecajPoene (100);
						    other.transform.parent.gameObject.SendMessage ("SkocioNaMene");

					    } else if (other.name=="PlatformaDete"||other.name=="PlatformaDeteLevo"
						|| other.name=="PlatformaDeteGore")  {	// ne treba nista
                                
					    } else if (other.name == "PlatformaDeteNestaje") {
						    other.transform.parent.SendMessage ("UgasiSeSkocio");
					    }
                        else if (other.name == "PlatformaKadSkocis")
                        {
                            // This platform disappears after one use, so the player cannot land on
                            // it again.
                            other.transform.parent.gameObject.SetActive(false);
                        }
                    }
				}

			}
        } else if(other.name == "PlatformaLazna")
        {
            // Exceptions from the breaking platform's Animator lookup are only logged, so a bad
            // object cannot stop the collision handling.
            try
            {
            // Same landing test as ordinary platforms, but no velocity is set, so the platform
            // breaks and the player keeps falling.
            if (GetComponent<Rigidbody2D>().velocity.y < 0)
            {
                if (other.transform.position.y < transform.position.y - 0.2F)
                {
                    if (Mathf.Abs(other.transform.position.x - transform.position.x) < 0.6F)
                    {
                        // skocio si na platformu
                        other.GetComponent<Animator>().SetTrigger("Pukni");
                        PustiZvuk(7);
					}
						
                }

            }
        } catch(Exception e)
            {
                Debug.Log(e);
            }

        }else if(other.name == "Feder" && 
            !RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna) {
            if (GetComponent<Rigidbody2D>().velocity.y < 0)
            {
                if (other.transform.position.y < transform.position.y - 0.2F)
                {
                    if (Mathf.Abs(other.transform.position.x - transform.position.x) < 0.6F)
                    {
						
						// A spring landing right after another spring extends the chain; otherwise
						// the chain restarts at 1.
						if (PrethodniJeSpring) {
							SpringsInRow++;
						} else {
							SpringsInRow = 1;
						}
						PrethodniJeSpring = true;
						PovecajPoene (34);
						// The flag blocks other springs, trampolines and power-ups until the Feder
						// coroutine clears it 1.1 seconds later.
						FederAktivan = true;
                        other.GetComponent<Animator>().SetTrigger("Skocio");
                        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 21F);
						StartCoroutine (Feder ());
                        PustiZvuk(1);
                    }
                }
            }
        }
        else if (other.name == "Odskocna" && 
            !RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna)
        {
            if (GetComponent<Rigidbody2D>().velocity.y < 0)
            {
                if (other.transform.position.y < transform.position.y - 0.2F)
                {
                    if (Mathf.Abs(other.transform.position.x - transform.position.x) < 0.6F)
                    {
						
						PrethodniJeSpring = false;
						PovecajPoene (60);
						// Blocks the same set of triggers as FederAktivan, for 1.5 seconds.
						OdskocnaAktivna = true;

                        other.GetComponent<Animator>().SetTrigger("Skocio");
                        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 30F);
						StartCoroutine (Odskocna ());
                        PustiZvuk(4);
                    }
                }
            }
        }
        else if (other.name == "CoinJedan")
        {
            sakupljenNovcic.Play();
            // Coins from this run are kept separately and added to the saved "brojKoina" balance
            // only when the run ends.
            brojSkupljenihKoina++;
            brojCoina.text = brojSkupljenihKoina.ToString();
            brojCoinaFinal.text = brojSkupljenihKoina.ToString();
            other.transform.gameObject.SetActive(false);
        }
        else if (other.name == "Raketa" &&
            !RaketaAktivna && !ElisaUkljucena)
        {
			PrethodniJeSpring = false;
			RaketaAktivna = true;
			// ZmajKoske is static and stays true until the Raketa coroutine clears it after
			// DuzinaRaketa.
			ZmajKoske = true;
			Zmaj1.SetActive (true);
			
            other.gameObject.SetActive(false);
			StartCoroutine (Raketa ());
            PustiLoop(2);
            // Remembers the loop is playing so Odpauziraj can restart it after Pauziraj stopped
            // every loop.
            RaketaZvukTraje = true;
        }
        else if (other.name == "Elisa" &&
            !RaketaAktivna && !ElisaUkljucena)
        {
			PrethodniJeSpring = false;
			ElisaUkljucena = true;
			ZmajKoske = true;
            other.gameObject.SetActive(false);
			StartCoroutine (Elisa ());
            PustiLoop(0);
            ElisaZvukTraje = true;
        }
        else if (other.name == "KrajIgre")
        {
            PustiZvuk(6);
            // Marks the death as a fall instead of a monster hit for the statistics kept in
            // SacuvajVrednosti.
            UbioGaMonster = false;
			PoginuoSiSkroz ();
            // Moving the trigger down 5 units puts it out of reach of the player's collider.
            other.transform.Translate(0, -5, 0);
        }
        else if (other.name == "Koska")
        {
			PovecajPoene (2);
			// Close on either axis means the item is collected in place; otherwise it receives the
			// player's transform to move toward it.
			if (Mathf.Abs(other.transform.position.y - transform.position.y) < 1 || Mathf.Abs(other.transform.position.x - transform.position.x) < 1)
			{
				other.SendMessage ("PokupioTeBezMagnet");
			} else
			{
				other.SendMessage ("PokupioTe", transform);
			}

        }
        else if (other.name == "Monster")
        {
			// While any boost is active the monster is ignored completely, neither killed nor
			// lethal.
			if (!RaketaAktivna && !OdskocnaAktivna && !FederAktivan && !ElisaUkljucena) {
				if (GetComponent<Rigidbody2D>().velocity.y < 0)
				{
					// Stomping needs a smaller vertical gap (0.05) and a wider horizontal range
					// (0.7) than platforms.
					if (other.transform.position.y < transform.position.y - 0.05F
						&& Mathf.Abs(other.transform.position.x - transform.position.x) < 0.7F)
					{

						PrethodniJeSpring = false;

						GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 13.7F);
						PovecajPoene (24);

						// Deactivates the monster's parent, removing the whole monster object.
						other.transform.parent.gameObject.SetActive(false);
					}
					else if (PokupljenStit || BrojkaPudlica == 2)
					{
						print ("UbijMonstera");
						PovecajPoene (11);
					}
					else
					{
						print ("KrajIgre");
						PoginuoSiSkroz ();
                        PustiZvuk(6);
                    }
				} else if (PokupljenStit || BrojkaPudlica == 2)
				{
					PovecajPoene (11);
				}
				else
				{
					print ("KrajIgre");
					PoginuoSiSkroz ();
                    PustiZvuk(6);
                }
			}
        }else if (other.name == "MegaSize" &&
            !RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna)// not !ostali power up i skok aktvan
        {
            // The pickup is hidden before its effect runs, so the same trigger cannot fire twice.
            PovecajPoene(15);
            other.gameObject.SetActive(false);
            MegaPokupljen();
        }
        else if (other.name == "Stit")
        {
            PovecajPoene(15);
            other.gameObject.SetActive(false);
            StitPokupljen();
        }
        else if (other.name == "Magnet")
        {
            PovecajPoene(15);
            other.gameObject.SetActive(false);
            MagnetPokupljen();
        }
        else if (other.name == "DupliPoeni")
        {
            PovecajPoene(15);
            other.gameObject.SetActive(false);
            DupliPokupljen();
        }
        
       
    }

	IEnumerator Odskocna() {
		yield return new WaitForSeconds (1.5f);
		OdskocnaAktivna = false;
	}

	IEnumerator Feder() {
		yield return new WaitForSeconds (1.1f);
		FederAktivan = false;

	}

	void DupliPokupljen() {

        Dupli = true;
		// Invoke runs on scaled time, so a pause freezes the countdown too.
		Invoke ("PrekiniDupli", DuzinaDupli);
	}


    private void PrekiniDupli()
    {
        Dupli = false;
    }

    void MagnetPokupljen() {

		// A second pickup while active cancels the pending end and blink so both timers restart at
		// full length.
		if (Magnet) {
			CancelInvoke ("PrekiniMagnet");
			StopCoroutine ("PrekidajMagnet");
		}

		Magnet = true;
		MagnetEff.SetActive (true);
        MagnetColl.SetActive(true);
		// Blinking starts one second before the end. Example: duration 7 blinks from 6s to 6.8s
		// ending visible, then PrekiniMagnet at 7s hides it.
		StartCoroutine ("PrekidajMagnet", (DuzinaMagnet-1));
		Invoke ("PrekiniMagnet",DuzinaMagnet);
    }

	/// <summary>
	/// The toggles last 0.1, 0.1, 0.2, 0.2 and 0.2 seconds, 0.8 in total, which fits inside the one
	/// second before PrekiniMagnet.
	/// </summary>
	IEnumerator PrekidajMagnet(float cekanje)
	{
		yield return new WaitForSeconds (cekanje);
		MagnetEff.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		MagnetEff.SetActive (true); 
		yield return new WaitForSeconds (0.1f);
		MagnetEff.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		MagnetEff.SetActive (true); 
		yield return new WaitForSeconds (0.2f);
		MagnetEff.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		MagnetEff.SetActive (true); 
	}

    private void PrekiniMagnet()
    {
        // Turning off MagnetColl ends the pull, not just the visual effect.
        Magnet = false;
        MagnetColl.SetActive(false);
        MagnetEff.SetActive(false);
    }

    void StitPokupljen()
    {
		// Restarts the shield timers the same way MagnetPokupljen restarts the magnet's.
		if (PokupljenStit) {
			CancelInvoke ("PrekiniStit");
			StopCoroutine ("PrekidajStit");
		}

		PokupljenStit = true;
		Stit.SetActive (true);
		StartCoroutine ("PrekidajStit", (DuzinaStit-1));
		Invoke ("PrekiniStit", DuzinaStit);

    }

	IEnumerator PrekidajStit(float cekanje)
	{
		yield return new WaitForSeconds (cekanje);
		Stit.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		Stit.SetActive (true); 
		yield return new WaitForSeconds (0.1f);
		Stit.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		Stit.SetActive (true); 
		yield return new WaitForSeconds (0.2f);
		Stit.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		Stit.SetActive (true); 
	}

	private void PrekiniStit()
    {
		// Ozivi also sets this flag, so both write the shield state.
		PokupljenStit = false;
		Stit.SetActive (false);
	}

    void MegaPokupljen()
    {


    }

    IEnumerator PrekidajMega(float cekanje)
    {
        yield return new WaitForSeconds(cekanje);
       
    }

	private void PrekiniMega()
    {

    }

	IEnumerator Elisa() {
		ElisaGame.SetActive (true);
		// With gravity at zero the single velocity set here carries the player upward for the
		// whole duration.
		GetComponent<Rigidbody2D>().gravityScale = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 15F);
		// Started by name so it runs as a separate coroutine and finishes its blinking about 0.2
		// seconds before the main wait ends.
		StartCoroutine ("PrekidajElisu", (DuzinaElisa-1));
		yield return new WaitForSeconds (DuzinaElisa);
		ElisaGame.SetActive (false);
		ZmajKoske = false;
		GetComponent<Rigidbody2D>().gravityScale = 1;
        ZaustaviLoop(0);
        ElisaZvukTraje = false;
		// The flag stays true for another 0.5 seconds after gravity returns, so for that time
		// other boosts stay blocked and this one cannot be picked up again.
		yield return new WaitForSeconds (0.5F);
		ElisaUkljucena = false;
			
	}

	IEnumerator PrekidajElisu(float cekanje)
	{
		yield return new WaitForSeconds (cekanje);
		ElisaGame.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		ElisaGame.SetActive (true); 
		yield return new WaitForSeconds (0.1f);
		ElisaGame.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		ElisaGame.SetActive (true); 
		yield return new WaitForSeconds (0.2f);
		ElisaGame.SetActive (false); 
		yield return new WaitForSeconds (0.2f);
		ElisaGame.SetActive (true); 
	}

   /// <summary>
   /// Rises at 25 units per second with no gravity, then blinks Zmaj1 for four 0.1-second steps
   /// before the flag clears, 0.4 seconds after gravity returns.
   /// </summary>
   IEnumerator Raketa() {

		GetComponent<Rigidbody2D>().gravityScale = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 25F);

		yield return new WaitForSeconds (DuzinaRaketa);
		ZmajKoske = false;
		GetComponent<Rigidbody2D>().gravityScale = 1;

        ZaustaviLoop(2);
        RaketaZvukTraje = false;

        Zmaj1.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		Zmaj1.SetActive (true);
		yield return new WaitForSeconds (0.1f);
		Zmaj1.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		Zmaj1.SetActive (true); 
		yield return new WaitForSeconds (0.1f);
		RaketaAktivna = false;
		Zmaj1.SetActive (false);
    }
		



	/// <summary>
	/// Every score change in this class goes through here. With doubling active, a plain landing
	/// adds 40 instead of 20.
	/// </summary>
	public void PovecajPoene(int brojka) {
		if (Dupli)
			PoeniBroj += 2 * brojka;
		else
			PoeniBroj += brojka;
	}

	void OnApplicationPause(bool paused) {
		// Mrtav is also true while paused or dead, which stops a second pause from running.
		if (paused && !Mrtav) {
			Pauziraj ();
		}
	}

	void Update() {
		
		if (Input.GetKeyUp (KeyCode.Escape) && !Mrtav) {
			Pauziraj ();
		}
	}

    void FixedUpdate()
    {
		
		if (!Mrtav) {
			// Updates the score text and highest height about every 0.3 seconds rather than every
			// physics step.
			if (Time.time > vreme + 0.3f) {
                vreme = Time.time;
			    if (maxVisina < transform.position.y) {
				    maxVisina = transform.position.y;
			    }
				PoeniText.text = PoeniBroj.ToString ();
			}

			Vector3 fAccel = Vector3.zero;
			fAccel.z = Input.acceleration.x;
			// Normalizing clamps tilt to unit length, so pommm stays between -1/6 and 1/6.
			// Example: tilt 0.6 moves 0.1 units per step.
			if (fAccel.sqrMagnitude > 1f)
				fAccel.Normalize ();
			pommm = Mathf.Clamp (fAccel.z/6, -0.8f, 0.8f);
			// The smoothed Direction is used only to decide facing; the movement uses the raw
			// pommm.
			Direction = Mathf.Lerp (Direction, pommm, 0.2f);
			
			transform.Translate (pommm, 0, 0);

			// The 0.005 dead zone stops the sprites from flipping back and forth when the device
			// is held level.
			if (Direction < -0.005f && !Levo) {
					Levo = true;
					transform.GetChild (0).Rotate (0, 180, 0);
					transform.GetChild(1).Rotate(0, 180, 0);

				} else if (Direction > 0.005f && Levo) {
					Levo = false;
					transform.GetChild (0).Rotate (0, 180, 0);
					transform.GetChild(1).Rotate(0, 180, 0);

			}
			
			// Leaving one side of the screen puts the player on the other side at the same height.
			// Example: Granica -3, x -3.1 becomes 3.
			if (transform.position.x < Granica) {
				transform.position = new Vector3 (-Granica, transform.position.y, transform.position.z);
			} else if (transform.position.x > -Granica) {
				transform.position = new Vector3 (Granica, transform.position.y, transform.position.z);
			}

			// Passes vertical speed to the Animator so the animation follows rising or falling.
			ManjaPudla.GetComponent<Animator>().SetFloat("Brzina", GetComponent<Rigidbody2D>().velocity.y);
		}
		
		// Outside the Mrtav check. Example: mark 0, height 5.2 calls Presao5Metra(0), awards 8
		// points and moves the mark to 5.2, so the next call waits for a height above 10.2.
		if (transform.position.y > PozicijaZaPravljenje + 5) {
			float PozicijaKeva = PozicijaZaPravljenje;
			PozicijaZaPravljenje = transform.position.y;

			Kontrola.Presao5Metra (PozicijaKeva);
			PovecajPoene (8);
		}
    }

    private string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        // Uses a 3D raycast of up to 30 units, so only 3D colliders can be hit; 2D colliders are
        // ignored.
        Ray ray = Camera.main.ScreenPointToRay(tach + 4.71F * Vector3.forward);
        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }

    public void PoginuoSi()
    {
    }

	/// <summary>
	/// Ends the run after the revive screen. It does the same as the final branch of
	/// PoginuoSiSkroz, and in addition sends the saved best to "Comunication" when it was not
	/// beaten.
	/// </summary>
	public void PotvrdioSmrt() {
		
		revievEkran.SetActive (false);
		int brojKoinaIgraca = PlayerPrefs.GetInt ("brojKoina");
		// Adds this run's coins to the saved balance.
		int novoStanje = brojKoinaIgraca + brojSkupljenihKoina;
		PlayerPrefs.SetInt ("brojKoina",novoStanje);
		GetComponent<Rigidbody2D>().isKinematic = true;
		print ("Poginuo");
		gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<Rigidbody2D>().gravityScale = 0;
		Mrtav = true;
		// Compared as an int, so 123.0 points against a stored 123 does not count as a new best.
		if (((int)PoeniBroj) > PlayerPrefs.GetInt ("PoeniBroj")) {
			if (GameObject.Find ("Comunication") != null) {
				GameObject.Find ("Comunication").SendMessage ("ScoreZaJump",((int)PoeniBroj));
			}
			PlayerPrefs.SetInt ("PoeniBroj", ((int)PoeniBroj));
			HighScoreText.text = PoeniBroj.ToString ();
		}
		else {
			HighScoreText.text = PlayerPrefs.GetInt ("PoeniBroj").ToString ();
			int pom = PlayerPrefs.GetInt ("PoeniBroj");
			if (GameObject.Find ("Comunication") != null) {
				GameObject.Find ("Comunication").SendMessage ("ScoreZaJump", pom);
			}

		}

			// Statistics are saved before the score text and game-over screen are shown.
			SacuvajVrednosti ();
			ScoreText.text = PoeniBroj.ToString ();
			GameOverEkran.SetActive (true);
		brojCoinaFinal.text = brojSkupljenihKoina.ToString ();
	}

    public void PoginuoSiSkroz() {
		HUD.SetActive (false);
		print ("poginuo si jump");


		if (GameObject.Find ("Comunication") != null) {
			GameObject.Find ("Comunication").SendMessage ("ProveriVideoReklame");
		}
			

		// With a video available and no revive offered yet, the body freezes and the revive screen
		// waits for Ozivi or PotvrdioSmrt; nothing is saved yet.
		if (ConstSet.hasVideo && jednomUpaliReviev) {
			jednomUpaliReviev = false;
			GetComponent<Rigidbody2D>().isKinematic = true;
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			GetComponent<Rigidbody2D>().gravityScale = 0;
			Mrtav = true;
			revievEkran.SetActive (true);
		} else {
			// Without a revive the run ends here, the same as in PotvrdioSmrt.
			int brojKoinaIgraca = PlayerPrefs.GetInt ("brojKoina");
			int novoStanje = brojKoinaIgraca + brojSkupljenihKoina;
			PlayerPrefs.SetInt ("brojKoina",novoStanje);
			GetComponent<Rigidbody2D>().isKinematic = true;
			print ("Poginuo");
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			GetComponent<Rigidbody2D>().gravityScale = 0;
			Mrtav = true;
			if (((int)PoeniBroj) > PlayerPrefs.GetInt ("PoeniBroj")) {
				if (GameObject.Find ("Comunication") != null) {
					GameObject.Find ("Comunication").SendMessage ("ScoreZaJump", ((int)PoeniBroj));
				}
				PlayerPrefs.SetInt ("PoeniBroj", ((int)PoeniBroj));
				HighScoreText.text = PoeniBroj.ToString ();
			}
			else
				HighScoreText.text = PlayerPrefs.GetInt ("PoeniBroj").ToString ();

			SacuvajVrednosti ();
			ScoreText.text = PoeniBroj.ToString ();
			GameOverEkran.SetActive (true);
		brojCoinaFinal.text = brojSkupljenihKoina.ToString ();
		}


    }

    public void SacuvajVrednosti() {
		
        KrajnjeVreme = Time.time;
        // Play time measured from Start, including time spent paused or on the revive screen.
        float Vreme = KrajnjeVreme - PocetnoVreme;

        float LongestPlayTime = PlayerPrefs.GetFloat("LongestPlayTime");
        if (Vreme > LongestPlayTime)
        {
            PlayerPrefs.SetFloat("LongestPlayTime", Vreme);
        }

        int TotalGamesPlayed = PlayerPrefs.GetInt("TotalGamesPlayed");
        TotalGamesPlayed++;
        PlayerPrefs.SetInt("TotalGamesPlayed", TotalGamesPlayed);

        float TotalPlayTime = PlayerPrefs.GetFloat("TotalPlayTime");
        TotalPlayTime += Vreme;
        PlayerPrefs.SetFloat("TotalPlayTime", TotalPlayTime);

        PlayerPrefs.SetFloat("LastPlayTime", Vreme);

        float AverageScore = PlayerPrefs.GetFloat("AverageScore");
        // Rebuilds the running average from the updated game count. Example: average 100 after 3
        // games and a new score of 200 gives (300 + 200) / 4 = 125.
        float Ukupno = AverageScore * (TotalGamesPlayed - 1);
        Ukupno += PoeniBroj;
        PlayerPrefs.SetFloat("AverageScore", Ukupno / TotalGamesPlayed);

        if (UbioGaMonster)
        {
            int JumpedInMonster = PlayerPrefs.GetInt("JumpedInMonster");
            JumpedInMonster++;
            PlayerPrefs.SetInt("JumpedInMonster", JumpedInMonster);
        }
        else
        {
            int MissedPlatform = PlayerPrefs.GetInt("MissedPlatform");
            MissedPlatform++;
            PlayerPrefs.SetInt("MissedPlatform", MissedPlatform);
        }
    }

    public void Pauziraj() {
       
		// Stops the two looping sounds; Odpauziraj restarts them from the ZvukTraje flags.
		Zvuci [0].Stop ();
        Zvuci[2].Stop();
		HUD.SetActive (false);
		BrzinaVel = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, GetComponent<Rigidbody2D>().velocity.y);

		print ("Pauzirano");
		gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		// Mrtav doubles as the paused flag, stopping movement in FixedUpdate and a second pause.
		Mrtav = true;

		PauzaEkran.SetActive (true);

		// With timeScale 0, FixedUpdate, WaitForSeconds and Invoke all stop until Odpauziraj
		// restores it.
		Time.timeScale = 0;

    }

	public void Odpauziraj() {
        if (ElisaZvukTraje)
        {
            PustiLoop(0);
        }
        if (RaketaZvukTraje)
        {
            PustiLoop(2);
        }

        // Time resumes before the saved velocity is written back to the body.
        Time.timeScale = 1;
		HUD.SetActive (true);
		PauzaEkran.SetActive (false);
		Mrtav = false;
		gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		GetComponent<Rigidbody2D>().velocity = BrzinaVel;

	}

	public void Ozivi() {		// na uspesan rewievee
		revievEkran.SetActive (false);

		Ozivljavanje = true;
		// Sets the shield flag so monsters are harmless during the two-second revive window.
		PokupljenStit = true;
		HoverManja.SetActive (true);
		HUD.SetActive (true);
		Mrtav = false;
		GetComponent<Rigidbody2D>().gravityScale = 1;
		gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		GetComponent<Rigidbody2D>().isKinematic = false;
		// Launches the player straight up at 40 with no sideways speed, so the revive ends in the
		// air, above where the player died.
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, 40);
		StartCoroutine ("KrajOzivljavanje");
	}

	public void MegaStart() {
	}

	IEnumerator KrajMegaStart() {
		yield return new WaitForSeconds (2);
	}

	IEnumerator KrajOzivljavanje() {
		yield return new WaitForSeconds (2);
		HoverManja.SetActive (false);
		Ozivljavanje = false;
		// Clears the shield flag even if a shield was picked up during the revive.
		PokupljenStit = false;
	}

    void PustiZvuk(int Zvuk)
    {
        // The index must be inside Zvuci or this throws; see the index map at the field.
        Zvuci[Zvuk].Play();
    }

    void PustiLoop(int loop)
    {
        Zvuci[loop].Play();
    }

    void ZaustaviLoop(int loop)
    {
        Zvuci[loop].Stop();
    }

}
