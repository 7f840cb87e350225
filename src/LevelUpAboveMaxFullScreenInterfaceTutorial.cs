/*
 * Shows a full-screen level-up panel that blocks closing for two seconds after it appears, then
 * lets the player dismiss it with the close button, a background tap or Escape. Dismissing opens
 * the loader if the pet-naming screen has been shown before. Otherwise it opens the naming screen
 * and hides this panel. A tap counts only when the same collider is hit on press and on release,
 * and tempTransform carries the pressed target from the press frame to the release frame.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

public class LevelUpAboveMaxFullScreenInterfaceTutorial : MonoBehaviour
{
    public TextMesh[] lvlNo;//0- novi mali lvl, 1-drugi mali lvl, 2-veliki lvllll

    public TextMesh[] coinsCount;//0-novi coinsCount, 1-drugi coinsCount, 2-treci coinsCount

    public GameObject colliderForbid;

    public Transform BckGrndColl;
    public GameObject loader;

    private int numberOfElements;

    public Transform ControlFlow;
    public Transform ControlFullScreenTransform;
    public Transform ControlCoins;

	public GameObject nameYourPetScreen;

	public Transform xButton;

	public Transform backButton;

	private Transform tempTransform;

	/// <summary>
	/// Turning on the blocking collider here makes the Escape handler ignore Escape until
	/// StandardAnim turns it off again.
	/// </summary>
	void OnEnable ()
	{
		colliderForbid.SetActive (true);

		SoundController.sc.PlaySound(33);
		
		// Stopping the coroutine by name before starting it makes a re-enable restart the full two
		// seconds instead of letting an earlier timer end the block early.
		StopCoroutine ("StandardAnim");
		StartCoroutine ("StandardAnim");
	}

	IEnumerator StandardAnim()
	{
		yield return new WaitForSeconds(2f);
		colliderForbid.SetActive (false);
	}
	
	void ButtonClicked(int buttonOrderNumber)
	{
		int buttonIndex = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log ("LevelUp full screen interface clicked button : " + buttonIndex);

	}

	void XButtonClicked()
	{
		//Ukoliko je presao na sledeci nivo dok spava iz onog startLevel stanja, treba da mu ostane ugaseno svetlo.
		
		Debug.Log("Ukoliko je preso na sledeci nivo dok spava treba da mu ostane ugaseno svetlo");

		// NameYourPet writes this key in its OnEnable, so the naming screen is reached from here
		// at most once per saved profile.
		if (PlayerPrefs.HasKey ("NameYourPetShown")) {
			Debug.Log("Ovde ucitaj glavnu");
			loader.SetActive(true);
			
		}  else {
			nameYourPetScreen.SetActive(true);
			gameObject.SetActive(false);
		}
	}

	void BackButtonClicked()
	{
	}


	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Escape is also ignored while ConstSet.dialogActive is set, so an open dialog keeps
			// this panel up.
			if (!ConstSet.dialogActive && !colliderForbid.gameObject.activeInHierarchy) {
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				XButtonClicked ();
			}
		}

		if (Input.GetMouseButtonDown (0)) {
			// Clearing the target on every press means a release over a button fires only if that
			// same press began on it.
			tempTransform = null;
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {

				if(hit.transform==xButton)
				{
					tempTransform=xButton;
				}
				if(hit.transform==backButton)
				{
					tempTransform=backButton;
				}
				if(hit.transform==BckGrndColl)
				{
					tempTransform=BckGrndColl;

				}
			}
		} else if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				
				if(hit.transform==xButton&&tempTransform==xButton)
				{
					SoundController.sc.PlaySound(SoundIndex.zvuk_close);
					XButtonClicked();
				}
				
				if(hit.transform==backButton&&tempTransform==backButton)
				{
					SoundController.sc.PlaySound(SoundIndex.zvuk_close);
					BackButtonClicked();
				}
				if(hit.transform==BckGrndColl&&tempTransform==BckGrndColl)
				{
					SoundController.sc.PlaySound(SoundIndex.zvuk_close);
					XButtonClicked();
					
				}
			}
		}
	}

}
