/*
 * Runs a name-and-email subscription form on a HUD panel. Taps are raycast from HudCamera, and a
 * release over the object that was pressed counts as a click. Clicking SendDugme checks both
 * fields and shows inline errors; when both pass, it posts a form through WWW to subscribeUrl.
 * While a field has focus, Update raises the form, and a delayed coroutine lowers it once focus
 * leaves. Success stores a PlayerPrefs flag and opens a reward dialog through ControlFlow, while
 * failure reopens the inputs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EmailSubscription : MonoBehaviour {

	//objekti za pohranjivanje unosa u inputfieldove
	string name = string.Empty;
	string email = string.Empty;

	string pom=string.Empty;

	//inputfieldovi
	public InputField nameField;
	public InputField emailField;

	//errori za email i ime
	public GameObject errorName;
	public GameObject errorEmail;

	//hudcamera
	public Camera HudCamera;
	/// <summary>
	/// Holds the name of the object under the last press, or empty when nothing was hit; it is
	/// compared with the release hit and also checked by Update before the form is lowered.
	/// </summary>
	private string rez2dKamera;

	//kontrolflow
	public Transform ControlFlow;

	/// <summary>
	/// After a failed Send, the error flag is set and the field's length at that moment is stored;
	/// Update hides the error as soon as the length changes.
	/// </summary>
	bool proveriErrorIme;
	bool proveriErrorEmail;
	int duzinaName;
	int duzinaEmail;

	EventSystem system;
	Vector3 startPanelPos;
	bool invalid;
	TouchScreenKeyboard keyboard;

	/// <summary>
	/// Set once EndEditName or EndEditEmail has moved focus to the other field, so the jump happens
	/// only once; it is cleared when the form returns to its rest layout and on disable.
	/// </summary>
	bool prebacio;

	public Transform panel;
	public TextMesh[] texts;

	public GameObject introTekst;
	public Transform forma;

	bool podesiPozicijuForme;

	//loader kada se salju info
	public GameObject loader;

	//adresa newslettera
	public string subscribeUrl = "http://newsletter.example/subscribe";


	void Start () {
	}

	void OnEnable() {

		//sakrij loader
		loader.SetActive(false);

		//osvezi inpute
		nameField.enabled = true;
		emailField.enabled = true;
		name = string.Empty;
		email = string.Empty;

		//ugasi errore
		errorName.SetActive (false);
		duzinaName = 0;

		errorEmail.SetActive (false);
		duzinaEmail = 0;

		StartCoroutine("PodesiNaPocetku");

		if(GameObject.Find("Comunication") != null) {

			GameObject.Find("Comunication").SendMessage("LogujDogadjaj","Subscribe: Ekran Otvoren");
		}

	}

	IEnumerator PodesiNaPocetku() {
		yield return new WaitForSeconds(0.05f);

		forma.localPosition = new Vector3 (0f, -1.58f, 0f);
		panel.localPosition = new Vector3(0f,0f,0f);

		introTekst.SetActive (true);
		prebacio = false;
	}
	
	void OnDisable() {

		loader.SetActive (false);

		nameField.enabled = true;
		emailField.enabled = true;
		prebacio = false;

		//stopiraj coroutine
		StopCoroutine ("sacekajMalo");

		//zatvaranje tastature ako je i otvorena
		if (keyboard != null && keyboard.active) {

			UgasiTastaturu();
		}

	}

	public void UgasiTastaturu() {
		keyboard.active = false;
	}

	/// <summary>
	/// Moves focus to the email field when the name edit ends, and EndEditEmail does the reverse.
	/// Because both share prebacio, only the first of them acts, so the two handlers cannot keep
	/// passing focus back and forth.
	/// </summary>
	public void EndEditName() {
		if (!prebacio){
			emailField.Select ();
			emailField.ActivateInputField ();
			prebacio = true;
		}
	}

	public void EndEditEmail() {
		if (!prebacio){
			nameField.Select ();
			nameField.ActivateInputField ();
			prebacio = true;
		}
	}

	/// <summary>
	/// Each frame, Escape returns to the coins shop unless ConstSet.dialogActive is set, and a
	/// Comunication flag sends a message instead. Click detection, error clearing and raising or
	/// lowering the form by focus follow.
	/// </summary>
	void Update() {

		//ne bih. trebalo samo za android
		if(Input.GetKeyUp(KeyCode.Escape))  {
			
			//ako nema otvorenog dialoga ukini shop
			if(!ConstSet.dialogActive) {

				//ukini shop
				if(Comunication.Chartboost) {

					if(GameObject.Find("Comunication") != null) {
						GameObject.Find("Comunication").SendMessage("SkloniChartboost");
					}
				} 
				else {
					ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();
				}
			}
		}

		//pritisnut objekat
		if (Input.GetMouseButtonDown (0)) {			
			
			//pomeranje objekata
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);	
			
			//animacija dugmeta
			AnimacijaDugmeta(rez2dKamera, 0);
			
			
		} 
		//Ispustanje
		else if (Input.GetMouseButtonUp (0)) {
			
			//pomeranje objekata
			string rez2dKamera2 = RaycastFunct2DCamera(Input.mousePosition);				
			
			//dosao nazad
			if(rez2dKamera == rez2dKamera2) {
				
				// A click counts only when the release hits the same object as the press; when
				// both hit nothing, the empty names match but KlikNa2DObjekat ignores them.
				KlikNa2DObjekat(rez2dKamera2);
			}
			
			//pozovi animaciju dugmeta
			AnimacijaDugmeta(rez2dKamera, 1);
		}

		//ako nema kucanja - ukljuci placeholder
		if (nameField.text.Length == 0) {
			nameField.placeholder.enabled = true;
		} else if(nameField.text.Length != duzinaName && proveriErrorIme) {

			// Runs once after a failed Send: the first edit that changes the name length from
			// duzinaName hides the error and turns off the check, and the email block below does
			// the same.
			nameField.placeholder.enabled = false;
			proveriErrorIme = false;
			errorName.SetActive(false);
			duzinaName = 0;
		}
		
		if (emailField.text.Length == 0) {
			emailField.placeholder.enabled = true;
		} else if(emailField.text.Length != duzinaEmail && proveriErrorEmail) {

			emailField.placeholder.enabled = false;
			proveriErrorEmail = false;
			errorEmail.SetActive(false);
			duzinaEmail = 0;
		}

		//izmeni poziciju forme
		if (nameField.isFocused || emailField.isFocused) {
			// Raises the form once when either field gains focus, hides the intro text and cancels
			// a pending sacekajMalo so it cannot lower the form mid-edit.
			if (!podesiPozicijuForme) {
				podesiPozicijuForme = true;
				forma.localPosition = new Vector3 (0f, 2.9f, 0f);

				introTekst.SetActive(false);

				panel.localPosition = new Vector3(panel.localPosition.x,215f, panel.localPosition.z);
				Debug.Log(panel.position);

				StopCoroutine("sacekajMalo");
			}
		} else if (rez2dKamera != "SendDugme" && rez2dKamera != "xDugmeSubscribe" && !nameField.isFocused && !emailField.isFocused && podesiPozicijuForme){

			// Reached once when both fields lose focus while the form is raised, unless the last
			// press was on SendDugme or xDugmeSubscribe. Lowering then waits 0.5 s in sacekajMalo,
			// which refocusing a field cancels.
			Debug.Log("Nije u fokusu name polje " + nameField.text.Length);
			Debug.Log ("Nije u fokusu email polje " + emailField.text.Length);

			if(nameField.text.Length == 0){
				nameField.placeholder.enabled = true;
			} if(emailField.text.Length == 0){
				emailField.placeholder.enabled = true;	
			}


			StartCoroutine("sacekajMalo");

			podesiPozicijuForme = false;
		}

	}

	IEnumerator sacekajMalo() {

		yield return new WaitForSeconds(0.5f);

		forma.localPosition = new Vector3 (0f, -1.58f, 0f);

		panel.localPosition = new Vector3(0f,0f,0f);

		introTekst.SetActive (true);
		prebacio = false;
	}


	void KlikNa2DObjekat(string imeObjekta) {
		
		if (imeObjekta == "xDugmeSubscribe") {
			
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();
			
		} else if (imeObjekta == "NameDugme") {

			SoundController.sc.PlaySound(SoundIndex.zvuk_close);	

		} else if (imeObjekta == "EmailDugme") {
	
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
	
		} else if (imeObjekta == "SendDugme") {

			SoundController.sc.PlaySound(SoundIndex.zvuk_close);

			bool imeIspravno = false;
			bool emailIspravan = false;

			name = nameField.text.ToString();
			email = emailField.text.ToString();

			// A name passes unless it is empty or made only of numeric characters: "123" fails,
			// "ab1" passes.
			if(!IsAllNumbers(name)) {
				Debug.Log("************* Dobro je IME *********");
				imeIspravno = true;
				errorName.SetActive(false);			

			} else {
				Debug.Log("************* NIJE Dobro IME *********");
				proveriErrorIme = true;
				duzinaName = nameField.text.Length;
				imeIspravno = false;
				errorName.SetActive(true);
			}

			
			if(IsValidEmail(email) && VerifyEmailAddress(email)) {
				
				emailIspravan = true;
				errorEmail.SetActive(false);
				Debug.Log("************* Dobar je Email *********");
			} else {
				proveriErrorEmail = true;
				duzinaEmail = emailField.text.Length;
				emailIspravan = false;
				errorEmail.SetActive(true);
				Debug.Log("************* NIJE DOBAR Email *********");
			}

			//sve ok
			if(emailIspravan && imeIspravno) {

				errorName.SetActive(false);
				errorEmail.SetActive(false);

				loader.SetActive(true);

				nameField.enabled = false;
				emailField.enabled = false;

				duzinaName = 0;
				duzinaEmail = 0;
				
				proveriErrorIme = false;
				proveriErrorEmail = false;

				StartCoroutine(SubscribujWWW());
			}
		}


	}

	/// <summary>
	/// Chooses a list id from the saved language (default Engleski) and posts it with the name and
	/// email captured at Send, then waits for the response and branches on w.error.
	/// </summary>
	IEnumerator SubscribujWWW() {

		//saljenje

		WWWForm form = new WWWForm ();
		
		string jezik;

		jezik = PlayerPrefs.GetString ("language", "Engleski");

		string kojaLista = string.Empty;

		if(jezik == "Arapski") {
			kojaLista = "LIST_ID_ARABIC";
		} else if(jezik == "Engleski") {
			kojaLista = "LIST_ID_ENGLISH";
		} else if(jezik == "Francuski") {
			kojaLista = "LIST_ID_FRENCH";
		} else if(jezik == "Portugalski") {
			kojaLista = "LIST_ID_PORTUGUESE";
		} else if(jezik == "Ruski") {
			kojaLista = "LIST_ID_RUSSIAN";
		} else if(jezik == "Spanski") {
			kojaLista = "LIST_ID_SPANISH";
		} else if(jezik == "Srpski") {
			kojaLista = "LIST_ID_SERBIAN";
		} else if(jezik == "Turski") {
			kojaLista = "LIST_ID_TURKISH";
		} else if(jezik == "Vijetnamski") {
			kojaLista = "LIST_ID_VIETNAMESE";
		} else {
			kojaLista = "LIST_ID_DEFAULT";
		}

		form.AddField ("name", name);
		form.AddField ("email", email);
		form.AddField ("Igrica", "MyVirtualTooth");
		form.AddField ("list", kojaLista);

		Dictionary<string, string> headers = form.headers;
		headers ["Method"] = "POST";
		headers ["Accept"] = "applicaton/json";
		//www

		WWW w = new WWW(subscribeUrl, form.data, headers);

		yield return w;

		// On failure, logs through Comunication if present, hides the loader and reopens the
		// fields for another try.
		if(w.error != null) {

			if(GameObject.Find("Comunication") != null) {
				GameObject.Find("Comunication").SendMessage("LogujDogadjaj","Subscribe: Subscribe Greska");
			}

			loader.SetActive(false);

			nameField.enabled = true;
			emailField.enabled = true;
		} 
		else {
			// On success, cancels a pending lowering and records subscribeovao = 1 in PlayerPrefs.
			// It then returns to the coins shop and opens the reward dialog after setting
			// ConstSet.coinsfromminigames to 200 and miniGamesReward to true.
			StopCoroutine("sacekajMalo");
			prebacio = true;
			Debug.Log(" Uspeno Subscribovao");

			if(GameObject.Find("Comunication") != null) {
				GameObject.Find("Comunication").SendMessage("LogujDogadjaj","Subscribe: Subscribe Uspesan");
			}

			//saljem podatke o subscribeshopu
			PlayerPrefs.SetInt ("subscribeovao", 1);

			ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();

			ConstSet.coinsfromminigames = 200;
			ConstSet.miniGamesReward = true;
			ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("subscription");


		}
	}

	bool IsNumber(string str) {
		
		//ako nije
		if  (string.IsNullOrEmpty(str))
			return false;
		
		//za svaki karakter u stringu
		for (int i = 0; i < str.Length; i++)
			if (!char.IsNumber(str[i]))
				return false;
		return true;
		
	}

	/// <summary>
	/// Unlike IsNumber, counts null or empty as all numbers, so an empty name fails at Send; "42"
	/// gives true, "4a" false.
	/// </summary>
	bool IsAllNumbers(string str) {
		int pom = 0;

		if  (string.IsNullOrEmpty(str)) {
			Debug.Log("Nul");
			return true;
		}

		for (int i = 0; i < str.Length; i++) {
						if (char.IsNumber (str [i]))
								pom++;
				} 

		if(pom == str.Length) {
			return true;
		} else {
			return false;
		}
	}
	
	const string MatchEmailPattern =
		            @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
				@"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";
	
	

	/// <summary>
	/// Converts the domain to ASCII first; if DomainMapper hits an error it sets invalid, and the
	/// address is rejected before the case-insensitive pattern is tried.
	/// </summary>
	public bool IsValidEmail(string strIn)
	{
		invalid = false;
		
		if (string.IsNullOrEmpty(strIn))
			return false;
		// Use IdnMapping class to convert Unicode domain names.
		strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper);
		if (invalid)
			return false;
		// Return true if strIn is in valid e-mail format.
		return Regex.IsMatch(strIn, MatchEmailPattern, RegexOptions.IgnoreCase);
	}

	private string DomainMapper(Match match)
	{
		// IdnMapping class with default property values.
		IdnMapping idn = new IdnMapping();
		
		string domainName = match.Groups[2].Value;
		try {
			domainName = idn.GetAscii(domainName);
		}
		catch (ArgumentException) {
			invalid = true;
		}
		return match.Groups[1].Value + domainName;
	}
	
	bool VerifyEmailAddress(string address) {
		
		//validacija mail adrese
		
		//podeli string na dve celine
		string[] val = address.Split ("@" [0]);
		
		//ako je prvi deo mail adrese manje od jedan karakter (zato sto, smao to hocu da nema) - invalid mail
		if (val [0].Length < 1 || IsAllNumbers(val[0]))
						return false;
		
		//ako posle @ postoje tri stringa - nevalidna mail adresa (samo u ovom slucaju)
		if (val.Length == 2) {
			string[] val2 = val [1].Split ("." [0]);
			
			
			if (val2.Length >= 2) {
				
				//ako imam prazan drugi deo posle . invalid
				if (val2 [val2.Length - 1].Length == 0)
					return false;
				
				//da i posle . mora nesto stajati
				if (val2 [0].Length < 1
			    || val2 [1].Length < 1 || IsNumber(val2[1]))
					return false;
				
				//mail validna
				return true;
				
				
				
				
			} 
			
			else {
				return false;
			}
			
			
		} else {
			return false;
		}
		
	}

	void OnApplicationPause(bool arg) {

		//loader nije vise aktivan
		if (!arg) {
			loader.SetActive(false);
			
			nameField.enabled = true;
			emailField.enabled = true;
		}
	}

	//animacija dugmeta
	
	void AnimacijaDugmeta(string arg, int on) {
		
		if (on == 0) {
			
			//sacuvaj u promenljivu
			pom = arg;
			
		} else {
			
		}
		
	}
	
	//----------------------- pomeranje objekata -----------------

	string RaycastFunct2DCamera(Vector3 tach) {
		
		//cursor
		RaycastHit hit0;
		
		Ray ray;		
		
		// Casts up to 100 units from HudCamera through the touch point and returns the hit
		// object's name, or an empty string when nothing is hit.
		ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
		if(Physics.Raycast(ray, out hit0, 100))
		{
			return hit0.transform.name;
		}
		
		return string.Empty;
		
	}

	//----------------------- lokalizacija -----------------------

	public void Localize (string[] strings, float[] sizes) {

		// Copies fixed entries of strings into texts and the two placeholders, so strings needs at
		// least 16 entries and texts at least 11; entries 9 and 10 each fill several texts.
		texts[0].text = strings[9];
		texts[1].text = strings[9];

		texts[2].text = strings[12];
		texts[3].text = strings[14];
		texts[4].text = strings[5];
		texts[5].text = strings[6];
		texts[6].text = strings[4];
		texts[7].text = strings[10];
		texts[8].text = strings[10];
		texts[9].text = strings[15];
		texts[10].text = strings[9];

		nameField.placeholder.GetComponent<Text>().text = strings[1];
		emailField.placeholder.GetComponent<Text>().text = strings[2];



	}
}
