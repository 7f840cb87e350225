/*
 * Switches the snake game between play, revive and end states by toggling the shared controls, HUD
 * and music objects around calls to the screen and dialog controllers. Start turns the music on
 * and then immediately calls PokreniIgru, which turns it off again, hides every screen and enables
 * the controls and the first theme. UpaliKrajEkran reads the run's score and coins from static
 * fields on KomunikacijaZmija and adds the coins to the stored total. It keeps the higher of the
 * stored and current score and reports it before showing end screen 1.
 */
using UnityEngine;
public class KontrolaProtokaKrozEkraneZmija : MonoBehaviour {
public GameObject[] teme;

	public GameObject kontroleSve;
	public KontrolaEkranaZmija ekrani;
	public KontrolaDijalogaZmija dijalozi;
	public KontrolaMatriceExpert kontrolaExpert;
	public GameObject loader;
	public GameObject splash;
	public GameObject Muzika;
	public GameObject ceoHUD;

	public TextMesh brojOsvojenihCoina;
	public TextMesh brojOsvojenihPoena;
	public TextMesh highscorePoena;
	/// <summary>
	/// Static, so a value set by the pause screen's restart survives the scene reload; this class
	/// does not read it.
	/// </summary>
	public static bool upaliPocetni = true;
	public static bool prvoUlazenjeUIgru = true;
	public void UgasiLoader(){
	}
	void Start(){
			Muzika.SetActive(true);
			PokreniIgru();

	}


	public void UpaliReviveEkran(){
			kontroleSve.SetActive(false);
			ekrani.UpaliEkran(0);
		}
	public void UpaliKrajEkran(){
		int konacniSkor = KomunikacijaZmija.trenutanSkor;
		int konacanBrKoina = KomunikacijaZmija.brojKoina;

		brojOsvojenihCoina.text = konacanBrKoina.ToString();
		brojOsvojenihPoena.text = konacniSkor.ToString();

		// With no default given, a missing key reads as 0; e.g. a stored 120 plus 15 coins this
		// run saves 135.
		int ukupanBrojKoina = PlayerPrefs.GetInt("brojKoina");
		Debug.Log("Stari Broj Novcica je " + ukupanBrojKoina);
		Debug.Log("Treba da dodas " + konacanBrKoina);
		int novBrKoina = ukupanBrojKoina + konacanBrKoina;
		Debug.Log("Ukupan broj Novcica je " + novBrKoina);
		PlayerPrefs.SetInt("brojKoina", novBrKoina);
		int highscore = PlayerPrefs.GetInt("highscoreZmija", 0);
		if(konacniSkor > highscore){
			highscore = konacniSkor;
			PlayerPrefs.SetInt("highscoreZmija", highscore);
		}

		highscorePoena.text = highscore.ToString();



				// The best score is only sent when an object named "Comunication" exists, and a
				// missing receiver is not an error.
				if(GameObject.Find("Comunication")){
      		GameObject.Find("Comunication").SendMessage("ScoreZaSnakes", highscore, SendMessageOptions.DontRequireReceiver);
    		}

		ceoHUD.SetActive(false);
		ekrani.UpaliEkran(1);
	}
	public void PokreniIgru(){
		Muzika.SetActive(false);
		 ekrani.UgasiSve();
		kontroleSve.SetActive(true);
		teme[0].SetActive(true);
	}

	/// <summary>
	/// Returns to play after a revive: it clears the screens and re-enables the controls and the
	/// HUD hidden by the revive screen. It then has KontrolaMatriceExpert restore the snake and
	/// plays sound 3.
	/// </summary>
	public void Ozivi(){
		ekrani.UgasiSve();
		kontroleSve.SetActive(true);
		ceoHUD.SetActive(true);
		kontrolaExpert.VratiZmiju();
		GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk", 3);
	}

		public void UpaliPauzaDijalog(){
		dijalozi.PrikaziDijalog(0);
	}
}
