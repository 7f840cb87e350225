/*
 * Shows a level-up screen with the current level and the coin reward, plays a timed pair of sounds
 * and blocks Escape for two seconds, then waits for the player to dismiss it. OnEnable fills the
 * text meshes from ConstSet and starts both coroutines; Update turns Escape, or a press and
 * release on the same collider, into a dismissal. Every dismissal adds ConstSet.coinsForNextLevel
 * coins and hands control to ControlFlow.ActivateAppropriateRoom. The X button and the background
 * also send the "Reklame" message to a "Comunication" object when one exists; the back button does
 * not.
 */
using UnityEngine;
using System.Collections;

public class LevelUpAboveMaxFullScreenInterface : MonoBehaviour {
	public TextMesh[] lvlNo;
	public TextMesh[] coinsCount;
	public GameObject colliderForbid;
	public Transform BckGrndColl;
	
	int numberOfElements = 0;

	public Transform ControlFlow;
	public Transform ControlFullScreenTransform;
	public Transform ControlCoins;
	public Transform xButton;
	public Transform backButton;
	
	/// <summary>
	/// Transform under the pointer at the last press; Update compares it with the transform under
	/// the release, so a press that ends elsewhere does nothing.
	/// </summary>
	Transform tempTransform;
	
	void OnEnable () {
		// Stays on until StandardAnim turns it off after 2 seconds; while it is active in the
		// hierarchy, Update ignores Escape.
		colliderForbid.SetActive(true);
		// Each coroutine is stopped by name before it is started, so re-enabling the screen leaves
		// only one copy of each running.
		StopCoroutine("PlaySounds");
		StartCoroutine("PlaySounds");
		StopCoroutine("StandardAnim");
		StartCoroutine("StandardAnim");
		// Every entry gets the same string, read from ConstSet at enable time; later changes to
		// ConstSet show only after the next enable.
		for(int i = 0; i < lvlNo.Length; i ++){
			lvlNo[i].text = ConstSet.level.ToString();
		}
		for(int i = 0; i < coinsCount.Length; i ++){
			coinsCount[i].text = ConstSet.coinsForNextLevel.ToString();
		}
	}
	
	IEnumerator PlaySounds () {
		// The sounds fire at 0.75 s and 2.5 s after enabling; the last wait only delays the end of
		// the coroutine.
		yield return new WaitForSeconds(0.75f);
		SoundController.sc.PlaySound(34);
		yield return new WaitForSeconds(1.75f);
		SoundController.sc.PlaySound(35);
		yield return new WaitForSeconds(0.5f);
	}
	IEnumerator StandardAnim () {
		yield return new WaitForSeconds(2.0f);
		colliderForbid.SetActive(false);
	}
	


	void ButtonClicked (int buttonOrderNumber) {
		int buttonIndex = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log("LevelUp full screen interface clicked button : " + buttonIndex.ToString());
	}
	
	
	void XButtonClicked () {
		Debug.Log("Ukoliko je preso na sledeci nivo dok spava treba da mu ostane ugaseno svetlo");
		// When the active room index is 3, BedRoomMain.firstTimeEntered is set before the room is
		// reactivated.
		if(ConstSet.activeRoomIndex == 3){
			BedRoomMain.firstTimeEntered = true;
		}
		if (GameObject.Find("Comunication") != null){
			GameObject.Find("Comunication").SendMessage("Reklame","LevelUp");
		}
		// Coins are credited here, on dismissal, not when the screen opens.
		ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsForNextLevel);
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	
	}
	void BackButtonClicked () {
		Debug.Log("Ukoliko je preso na sledeci nivo dok spava treba da mu ostane ugaseno svetlo");
		if(ConstSet.activeRoomIndex == 3){
			BedRoomMain.firstTimeEntered = true;
		}
		ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsForNextLevel);
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	
	}
	

	void Update () {
		// Escape acts like the X button, but only after colliderForbid is off and while
		// ConstSet.dialogActive is false.
		if (Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive && !(colliderForbid.gameObject.activeInHierarchy))
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			XButtonClicked();
		}
		if(Input.GetMouseButtonDown(0))
		{
			// Cleared on every press, so a press that hits nothing cannot match an older target on
			// release.
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform == xButton){
					tempTransform = xButton;
				}
				if(hit.transform == backButton){
					tempTransform = backButton;
				}
				// The background collider is also a target; releasing on it behaves like the X
				// button.
				if(hit.transform == BckGrndColl){
					tempTransform = BckGrndColl;
				}
			}
      	}else if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// A release counts only if the ray hits the transform recorded at the press;
				// dragging off a button cancels it.
				if(hit.transform == tempTransform){
					if(hit.transform == xButton && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform == backButton && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
					if(hit.transform == BckGrndColl && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
				}
			}
		}
	}
}
