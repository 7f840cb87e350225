/*
 * Shows a level-up screen listing up to three items that unlock at the new level, and lets the
 * player open the screen where one of them can be used. OnEnable fills the level and coin text,
 * starts the sound and input-block coroutines, and calls SetIcons. SetIcons scans five catalogues
 * for elements whose unlockAtLvl equals ConstSet.level and passes each one to SetElement.
 * SetElement fills the next unlockObjects slot and records which catalogue the slot came from,
 * using numberOfElements as the shared slot counter, which SetIconsFinished resets. Update maps a
 * press and release on the same collider to a handler: tapping an icon calls OpenDress with that
 * slot's catalogue.
 */
using UnityEngine;
using System.Collections;

public class LevelUpFullScreenInterface : MonoBehaviour {
	public TextMesh[] lvlNo;
	public TextMesh[] coinsCount;
	public GameObject colliderForbid;
	public Transform BckGrndColl;

	public Transform DressUp;
	public Transform DecorLiving;
	public Transform DecorKitchen;
	public Transform DecorBathroom;
	public Transform DecorBedroom;
	
	int numberOfElements = 0;
	/// <summary>
	/// Icon slots filled in order by SetElement; Update indexes entries 0 to 2 directly, so the
	/// array needs at least three.
	/// </summary>
	public Transform[] unlockObjects;

	public Transform ControlFlow;
	public Transform ControlFullScreenTransform;
	public Transform ControlCoins;
	public Transform xButton;
	public Transform backButton;
	
	Transform tempTransform;
	
	/// <summary>
	/// Catalogue code (0 to 4, as passed to SetElement) of the element in each slot; it is -1 until
	/// a slot is first filled and is not reset between showings.
	/// </summary>
	int catIndexElement1 = -1;
	int catIndexElement2 = -1;
	int catIndexElement3 = -1;

	void OnEnable () {
		// Blocks Escape until StandardAnim turns it off after 2 seconds.
		colliderForbid.SetActive(true);
		StopCoroutine("PlaySounds");
		StartCoroutine("PlaySounds");
		// Runs on every enable, so the slots reflect ConstSet.level at that moment.
		SetIcons();
		StopCoroutine("StandardAnim");
		StartCoroutine("StandardAnim");
		for(int i = 0; i < lvlNo.Length; i ++){
			lvlNo[i].text = ConstSet.level.ToString();
		}
		for(int i = 0; i < coinsCount.Length; i ++){
			coinsCount[i].text = ConstSet.coinsForNextLevel.ToString();
		}
	}
	void OnDisable(){
	
	}
	IEnumerator StandardAnim () {
		yield return new WaitForSeconds(2.0f);
		colliderForbid.SetActive(false);
	}
	IEnumerator PlaySounds () {
		// Five sounds fire, at 0.75, 2.5, 2.75, 3.0 and 3.25 seconds after enabling.
		yield return new WaitForSeconds(0.75f);
		SoundController.sc.PlaySound(34);
		yield return new WaitForSeconds(1.75f);
		SoundController.sc.PlaySound(35);
		yield return new WaitForSeconds(0.25f);
		SoundController.sc.PlaySound(36);
		yield return new WaitForSeconds(0.25f);
		SoundController.sc.PlaySound(37);
		yield return new WaitForSeconds(0.25f);
		SoundController.sc.PlaySound(33);
		yield return new WaitForSeconds(0.5f);
	}
	void SetIcons () {
		int currentLevel = ConstSet.level;
		
		// Every matching element of every category is passed on, so slots fill by catalogue
		// (avatar first), then by category, then by element order.
		for (int i = 0; i < DressUp.GetComponent<DressCharacter>().catArray.Length; i++)
		{
			for (int j = 0; j < DressUp.GetComponent<DressCharacter>().catArray[i].elements.Length; j++)
			{
				if(DressUp.GetComponent<DressCharacter>().catArray[i].elements[j].unlockAtLvl == currentLevel){
					
					SetElement(currentLevel, 0, i, DressUp.GetComponent<DressCharacter>().catArray[i].elements[j].elementName);
				}
			}
		}
		// The same scan repeats for each decor catalogue, with codes 1 to 4 in the order living,
		// kitchen, bathroom, bedroom.
		for (int i = 0; i < DecorLiving.GetComponent<DressLiving>().catArray.Length; i++)
		{
			for (int j = 0; j < DecorLiving.GetComponent<DressLiving>().catArray[i].elements.Length; j++)
			{
				if(DecorLiving.GetComponent<DressLiving>().catArray[i].elements[j].unlockAtLvl == currentLevel){
					
					SetElement(currentLevel, 1, i, DecorLiving.GetComponent<DressLiving>().catArray[i].elements[j].elementName);
				}
			}
		}
		for (int i = 0; i < DecorKitchen.GetComponent<DressKitchen>().catArray.Length; i++)
		{
			for (int j = 0; j < DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements.Length; j++)
			{
				if(DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[j].unlockAtLvl == currentLevel){
					
					SetElement(currentLevel, 2, i, DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[j].elementName);
				}
			}
		}
		for (int i = 0; i < DecorBathroom.GetComponent<DressBathRoom>().catArray.Length; i++)
		{
			for (int j = 0; j < DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements.Length; j++)
			{
				if(DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[j].unlockAtLvl == currentLevel){
					
					SetElement(currentLevel, 3, i, DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[j].elementName);
				}
			}
		}
		for (int i = 0; i < DecorBedroom.GetComponent<DressBedRoom>().catArray.Length; i++)
		{
			for (int j = 0; j < DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements.Length; j++)
			{
				if(DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[j].unlockAtLvl == currentLevel){
					
					SetElement(currentLevel, 4, i, DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[j].elementName);
				}
			}
		}
		// Called after all five scans, to hide an unused slot and reset the slot counter.
		SetIconsFinished();
	
	}
	
	
	
	void SetElement (int levelIndex, int dress, int catIndex, string elementName) {
		// Maps a catalogue and category to one flat index across catalogues: the avatar starts at
		// 0, living at 6, kitchen at 11, bathroom at 17 and bedroom at 22. For example, kitchen
		// category 2 gives 11 + 2 = 13. An unknown dress value leaves -1.
		int elementIndex =-1;
		
		if(dress == 0){
			elementIndex = catIndex;
		}
		if(dress == 1){
			//Decor
			elementIndex = 6 + catIndex;
		}
		if(dress == 2){
			//Decor
			elementIndex = 11 + catIndex;
		}
		if(dress == 3){
			//Decor
			elementIndex = 17 + catIndex;
		}
		if(dress == 4){
			//Decor
			elementIndex = 22 + catIndex;
		}
		
		// The slot about to be filled remembers its catalogue, so a tap on it can open the
		// matching screen; only the first three slots are recorded.
		if(numberOfElements == 0){
			catIndexElement1 = dress;
		}
		if(numberOfElements == 1){
			catIndexElement2 = dress;
		}
		if(numberOfElements == 2){
			catIndexElement3 = dress;
		}

		
		// numberOfElements is the next free slot; more matches than unlockObjects entries would
		// index past the array.
		unlockObjects[numberOfElements].GetComponent<ElementsToUnlockInterface>().SetElement(elementIndex, elementName);
		numberOfElements ++;
	}
	void SetIconsFinished () {
		// With exactly two unlocks, the third slot is hidden; other counts leave slot visibility
		// as it was.
		if(numberOfElements == 2){
			// sakrij slobodno trecu ikonu
			unlockObjects[2].gameObject.SetActive(false);
		}
		// Reset so that the next SetIcons starts again from slot 0.
		numberOfElements = 0;
	}
	
	
	void OpenDress (int dressIndex) {
		// Every icon tap sends the "Reklame" message (if the object exists) and credits the reward
		// before it switches screens, whatever the index.
		if (GameObject.Find("Comunication") != null){
			GameObject.Find("Comunication").SendMessage("Reklame","LevelUp");
		}
		ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsForNextLevel);
		// Code 0 opens the avatar dress-up. Codes 1 to 4 set activeRoomIndex to code − 1 (for
		// example, code 3, the bathroom catalogue, gives 2) and open that room's decor. Both then
		// turn the full screen off. Other values, such as -1, do nothing more.
		if(dressIndex == 0){
			ControlFlow.GetComponent<ControlFlow>().ActivateAvatarDressUp();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
		if(dressIndex == 1){
			ConstSet.activeRoomIndex = 0;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
		if(dressIndex == 2){
			ConstSet.activeRoomIndex = 1;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
		if(dressIndex == 3){
			ConstSet.activeRoomIndex = 2;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
		if(dressIndex == 4){
			ConstSet.activeRoomIndex = 3;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
	}


	void ButtonClicked (int buttonOrderNumber) {
		int buttonIndex = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log("LevelUp full screen interface clicked button : " + buttonIndex.ToString());
	}
	
	
	void XButtonClicked () {
		Debug.Log("Ukoliko je preso na sledeci nivo dok spava treba da mu ostane ugaseno svetlo");
		// Same as BackButtonClicked, except that it also sends the "Reklame" message.
		if(ConstSet.activeRoomIndex == 3){
			BedRoomMain.firstTimeEntered = true;
		}
		if (GameObject.Find("Comunication") != null){
			GameObject.Find("Comunication").SendMessage("Reklame","LevelUp");
		}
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
				// Icon slots are press targets too; a slot hidden by SetIconsFinished is inactive,
				// so Physics.Raycast cannot hit it.
				if(hit.transform == unlockObjects[0]){
					tempTransform = unlockObjects[0];
				}
				if(hit.transform == unlockObjects[1]){
					tempTransform = unlockObjects[1];
				}
				if(hit.transform == unlockObjects[2]){
					tempTransform = unlockObjects[2];
				}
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
				// dragging off a target cancels it.
				if(hit.transform == tempTransform){
					if(hit.transform == xButton && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform == backButton && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
					// Releasing on a slot opens the screen for the catalogue that SetElement
					// recorded for that slot.
					if(hit.transform == unlockObjects[0] && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement1);
					}
					if(hit.transform == unlockObjects[1] && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement2);
					}
					if(hit.transform == unlockObjects[2] && hit.transform == tempTransform){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement3);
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
