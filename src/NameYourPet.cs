/*
 * Lets the player rename the pet with the platform touch keyboard. Enabling it records that the
 * naming screen was shown, hides kontrolaAnimacije and opens the keyboard filled with the saved
 * name. Every frame copies the keyboard text into the label and PlayerPrefs. Button taps are
 * matched by collider name on press and release and handled after a short delay, and every closing
 * path turns on the loader and disables this screen.
 */
using UnityEngine;
using System.Collections;

public class NameYourPet : MonoBehaviour {
	public Camera HudCamera;
	string rez2dKamera;
	public GameObject loader;
	public GameObject kontrolaAnimacije;
	TouchScreenKeyboard keyboard;
	string imeSlona="Tooth";
	public TextMesh imeSlonaTXT;

	void OnEnable () {
		// Other code checks only whether this key exists, and the stored value is never read.
		PlayerPrefs.SetString("NameYourPetShown","aaa");
		kontrolaAnimacije.SetActive(false);
		UpaliTastaturu();

	}
	void UpaliTastaturu () {
		
		imeSlona = PlayerPrefs.GetString ("ImeKaraktera", "Tooth");
		imeSlonaTXT.text=imeSlona.ToString();
		TouchScreenKeyboard.hideInput = true;
		keyboard = TouchScreenKeyboard.Open(imeSlona, TouchScreenKeyboardType.Default, false, false, false, true);
		if(!keyboard.active)
		{
			Debug.Log("aktivira keyboardddddddddddd");
			keyboard.active=true;
		}

	}
	public void UgasiTastaturu () {
		keyboard.active=false;
	}
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			if(keyboard!=null)
			  {
				if(keyboard.active)
				  {
					UgasiTastaturu();
				  }
			  }
			loader.SetActive(true);
			this.gameObject.SetActive (false);
			

		}


		if (Input.GetMouseButtonDown (0)) {
			rez2dKamera=RaycastFunct2DCamera(Input.mousePosition);
			
			
		} else if (Input.GetMouseButtonUp (0)) {
			string rez=RaycastFunct2DCamera(Input.mousePosition);
			if(rez2dKamera==rez)
			{
				KlikNa2DObjekat(rez);
			}
		}
		if (TouchScreenKeyboard.isSupported) {
			if(keyboard != null)
			{
			// Names of 1 to 13 characters are shown and saved as typed. Longer text is saved as
			// its first 13 characters, so a 20-character entry keeps characters 0 to 12. Empty
			// text saves the default "Tooth".
			if(keyboard.text.Length<14&&keyboard.text.Length>0)
			{
				imeSlonaTXT.text=keyboard.text;
				imeSlona= keyboard.text.ToString();
				PlayerPrefs.SetString("ImeKaraktera",imeSlona);
			}else if(keyboard.text.Length>0)
			{
				imeSlona= keyboard.text.ToString().Substring(0,13);
				PlayerPrefs.SetString("ImeKaraktera",imeSlona);
			}else if(keyboard.text.Length<=0)
			{
				imeSlonaTXT.text="Tooth";
				PlayerPrefs.SetString("ImeKaraktera","Tooth");
			}

			}

		}

	}

	private void KlikNa2DObjekat (string imeObjekta)
	{
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		StartCoroutine ("SacekajZbogZvukaDugmeta", imeObjekta);
	}

	/// <summary>
	/// The 0.1-second wait comes after the click sound has started. The object name compared here
	/// is the hit collider's GameObject name.
	/// </summary>
	IEnumerator SacekajZbogZvukaDugmeta (string imeObjekta)
	{
		yield return new WaitForSeconds(0.1f);
		if (imeObjekta == "xDugme") {
			if(keyboard!=null && keyboard.active)
			{
				UgasiTastaturu();
			}
			loader.SetActive(true);
			this.gameObject.SetActive (false);

		} else if (imeObjekta == "OkDugme") {
			loader.SetActive(true);
			this.gameObject.SetActive (false);
			UgasiTastaturu();

		} else if (imeObjekta == "EditDugme") {
			if (TouchScreenKeyboard.isSupported) {
				UpaliTastaturu ();

			}
		}
	}

	private string RaycastFunct2DCamera (Vector3 tach)
	{

		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);

		// Hits beyond 30 units are ignored. A miss returns an empty string, so a press and release
		// that both miss compare equal and pass an empty name, which matches no button.
		if (Physics.Raycast (ray, out hit, 30f)) {
			return hit.transform.name;
		}
		return string.Empty;


	}
}
