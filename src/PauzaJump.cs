/*
 * Drives a pause screen from input. Escape, or a completed tap on either Resume button, restores
 * time scale and HUD and sends Odpauziraj to kobeGlavni. Restart reloads the current level and
 * Exit activates loader, each through a coroutine. Buttons are found by a physics raycast from the
 * pointer and matched by object name.
 */
using UnityEngine;
using System.Collections;

public class PauzaJump : MonoBehaviour {

	public GameObject HUD;
	public AudioSource dugme;
	public GameObject loader;
	private string rez = string.Empty;
	private string pom = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp (KeyCode.Escape)) {
			Time.timeScale = 1.0f;
			HUD.SetActive (true);
			GameObject.Find ("kobeGlavni").SendMessage ("Odpauziraj");
		}

		// A button fires only if the press and the release hit the same-named object. rez carries
		// the pressed name from the press to the release.
		if(Input.GetMouseButtonDown(0)) {
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty) {
				AnimacijaDugmeta(rez, 0);
			}
		} else if(Input.GetMouseButtonUp(0)) {
			if(rez != string.Empty) {
				string tmpHelper = RaycastFunct(Input.mousePosition);
				if(rez == tmpHelper) {
					dugme.Play();
					if(tmpHelper == "RestartDugme") {
						Time.timeScale = 1.0f;
						StartCoroutine("UcitajPrvi");
					} else if(tmpHelper == "ExitDugme") {
						Time.timeScale = 1.0f;
						StartCoroutine("UcitajDrugi");
					} else if(tmpHelper == "ResumeDugme") {
						Time.timeScale = 1.0f;
						HUD.SetActive(true);
						GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
					} else if(tmpHelper == "ResumeDugme1") {
						Time.timeScale = 1.0f;
						HUD.SetActive(true);
						GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
					}
				}
			}
			// Runs on every release, even after a miss. With on set to 1, the released button is
			// the one named by pom, which was saved at press time, not by rez.
			AnimacijaDugmeta(rez, 1);
		}

	}


	/// <summary>
	/// Waits one frame, clears Pudla.Mrtav, then reloads the active level.
	/// </summary>
	IEnumerator UcitajPrvi() {
		yield return null;
		Pudla.Mrtav = false;
		Application.LoadLevel (Application.loadedLevel);
	}

	IEnumerator UcitajDrugi() {
		yield return null;
		Pudla.Mrtav = false;
		loader.SetActive (true);
	}


	/// <summary>
	/// With on set to 0, stores arg in pom and sets that object's dugmePritisnuto bool. Any other
	/// value clears the bool on whatever pom names.
	/// </summary>
	private void AnimacijaDugmeta(string arg, int on) {
		if(on == 0) {
			pom = arg;
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null) {
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
		} else {
			if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null) {
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}

	/// <summary>
	/// Returns the name of the first collider hit within 30 units, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct(Vector3 tach) {
		RaycastHit t1;
		Ray t2 = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
		if (Physics.Raycast(t2, out t1, 30.0f)) {
			return t1.transform.name;
		}
		return string.Empty;
	}

}
