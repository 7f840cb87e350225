/*
 * Switches between the screens in ekraniSvi and resets the static game flags on kontrolaMajmuni
 * when the scene starts. Start clears scores and flags, restarts the looping music, then shows
 * screen 0, or screen 3 with gameplay on after a restart. A round ends through UpaliNoviEkran or
 * KrajIgreMajmuni. Both stop the monkeys, start the end animations and, after a delay in
 * UpaliEkranSaKasnjenjem, show screen 1. podesiEkran makes this happen once per scene. When
 * ConstSet.hasVideo is set, the first UpaliNoviEkran call blocks shooting and shows screen 4
 * instead, and OdgledaoVideoMajmuni resumes play on screen 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kontrolaEkrana : MonoBehaviour {
	
	public GameObject[] ekraniSvi;
	
	public kontrolaMajmuni glavnaKontrola;
	public kontrolaZvukaMajmuni pustiZvuk;
	
	public GameObject shakeEfekat;		
	public GameObject dimGoreEfekat;	
	public GameObject dimDoleEfekat;	
	
	/// <summary>
	/// Set once the end-of-round sequence has started, so a second trigger does not rerun it until
	/// Start clears it.
	/// </summary>
	private bool podesiEkran;
	/// <summary>
	/// Starts true and is cleared the first time screen 4 is offered, so that branch runs at most
	/// once per instance of this component.
	/// </summary>
	private bool jednomUpaliReviev = true;
	
	void Awake () {
		// Sets time scale to 1 before any Start runs, so the WaitForSeconds delays used here and
		// in kontrolaMajmuni advance.
		Time.timeScale = 1;
	}
	
	void Start () {
		if (GameObject.Find ("Comunication") != null)
		{
			GameObject.Find ("Comunication").SendMessage("ProveriVideoReklame");			
		}
		
		// These flags are static and keep their values across scene loads, so each is reset here
		// before a screen is chosen.
		kontrolaMajmuni.pauza = false;
		kontrolaMajmuni.krajIgre = false;
		kontrolaMajmuni.gamePlay = false;
		kontrolaMajmuni.aktivnaBomba = false;
		
		kontrolaMajmuni.blokirajPucanje = false;
		kontrolaMajmuni.aktivnoSmanjivanje = false;
		kontrolaMajmuni.scoreBroj = 0;
		kontrolaMajmuni.coinsBroj = 0;
		kontrolaMajmuni.prviUdario = false;
		kontrolaMajmuni.zastaniStartStop = false;
		kontrolaMajmuni.KretanjeMajmuna = false;
		kontrolaMajmuni.animacijaZaKrajIgre = false;
		podesiEkran = false;
		if(pustiZvuk != null)
			pustiZvuk.ZaustaviZvuk(4);
		if(pustiZvuk != null)
			pustiZvuk.Zvuci[0].GetComponent<AudioSource>().pitch = 1;
		if(pustiZvuk != null)
			pustiZvuk.Zvuci[0].GetComponent<AudioSource>().volume = 1;
		
		if(pustiZvuk != null)
			pustiZvuk.PustiLoop(0);
		
		// restart is read and then cleared. When it is set, the first screen is skipped and play
		// starts directly on screen 3.
		if(!kontrolaMajmuni.restart)
			UpaliEkran(0);
		else 
		{
			kontrolaMajmuni.restart = false;
			kontrolaMajmuni.pauza = false;
      		kontrolaMajmuni.krajIgre = false;
      		kontrolaMajmuni.tutorijal = false;
      		kontrolaMajmuni.gamePlay = true;
			UpaliEkran(3);
		}
	}
	
	public void UpaliNoviEkran(int arg)
	{
		Debug.Log ("UpaliNoviEkran");	
		if (GameObject.Find ("Comunication") != null)
		{
			GameObject.Find ("Comunication").SendMessage("ProveriVideoReklame");			
		}
		// When a video is available, the first call offers screen 4 instead of ending the round,
		// whatever arg is. The delay is 1.5 s with an active bomb and 0.1 s otherwise. Shooting
		// stays blocked until OdgledaoVideoMajmuni clears the flag.
		if(ConstSet.hasVideo && jednomUpaliReviev)
		{
			jednomUpaliReviev = false;
			kontrolaMajmuni.blokirajPucanje = true;
			if(kontrolaMajmuni.aktivnaBomba)
			{
				StartCoroutine (UpaliEkranSaKasnjenjem(1.5f, 4));
			}
			else 
			{
				StartCoroutine (UpaliEkranSaKasnjenjem(0.1f, 4));
			}
		}
		else if(arg == 1 && !podesiEkran)
		{
			glavnaKontrola.Promasen();
			podesiEkran = true;
			
			Debug.Log ("******** Kraj Igre ******** ");
			kontrolaMajmuni.krajIgre = true;
			glavnaKontrola.KretanjeMajmunaAnim(false);
			glavnaKontrola.KrajIgreAnimacija();
			// Screen 1 appears 2 seconds later, after the end animation has started.
			StartCoroutine(UpaliEkranSaKasnjenjem (2, 1));
			if(pustiZvuk != null)
				pustiZvuk.Zvuci[0].GetComponent<AudioSource>().volume = 0;
			if(pustiZvuk != null)
				pustiZvuk.Zvuci[0].GetComponent<AudioSource>().pitch = 1;
			if(pustiZvuk != null)
				pustiZvuk.PustiZvuk(4);			
		}		
	}
	
	public void KrajIgreMajmuni()
	{
		// Unlike UpaliNoviEkran, this path skips the video offer. It switches to screen 3 at once,
		// and the 2-second delay then leads to screen 1.
		if(!podesiEkran)
		{
			UpaliEkran(3);
			glavnaKontrola.Promasen();
			podesiEkran = true;
			
			Debug.Log ("******** Kraj Igre ******** ");
			kontrolaMajmuni.krajIgre = true;
			glavnaKontrola.KretanjeMajmunaAnim(false);
			glavnaKontrola.KrajIgreAnimacija();
			StartCoroutine(UpaliEkranSaKasnjenjem (2, 1));
			if(pustiZvuk != null)
				pustiZvuk.Zvuci[0].GetComponent<AudioSource>().volume = 0;
			if(pustiZvuk != null)
				pustiZvuk.Zvuci[0].GetComponent<AudioSource>().pitch = 1;
			if(pustiZvuk != null)
				pustiZvuk.PustiZvuk(4);
		}
	}
	
	IEnumerator UpaliEkranSaKasnjenjem (float arg, int kojiEkran) {
		yield return new WaitForSeconds(arg);
		// Both smoke effects are switched off before the new screen is shown.
		dimGoreEfekat.SetActive(false);
		dimDoleEfekat.SetActive(false);
		UpaliEkran(kojiEkran);
	}
	
	/// <summary>
	/// Activates ekraniSvi[arg]. For any arg other than 0, every other screen is deactivated; arg 0
	/// only turns screen 0 on and leaves the rest as they are. Example: arg 3 with five screens
	/// turns index 3 on and 0, 1, 2 and 4 off. A nonzero arg outside the array turns every screen
	/// off.
	/// </summary>
	public void UpaliEkran(int arg){
		for(int i=0; i<ekraniSvi.Length; ++i){
			if(i == arg){
				ekraniSvi[i].SetActive(true);
			}
			else if(arg != 0){
				ekraniSvi[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Resumes play after screen 4. It clears pause and the shot block, restarts the loop, and if a
	/// bomb is pending, plays sound 7 again and reactivates the shake effect.
	/// </summary>
	public void OdgledaoVideoMajmuni()
	{
   		kontrolaMajmuni.pauza = false;
		
		kontrolaMajmuni.blokirajPucanje = false;
      	kontrolaMajmuni.zastaniStartStop = false;
		if(pustiZvuk != null)
			pustiZvuk.PustiLoop(0);
		if(kontrolaMajmuni.aktivnaBomba && pustiZvuk != null)
			pustiZvuk.PustiZvuk(7);
		UpaliEkran(3);
		if(kontrolaMajmuni.aktivnaBomba)
		{
			shakeEfekat.SetActive(true);
		}
	}
}
