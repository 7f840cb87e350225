/*
 * Runs the level-up screen. Enabling the object starts a timed sound sequence and fills up to
 * three unlock slots with the outfit and room items whose unlock level equals the current level.
 * It also writes the level, coin-reward and size texts, and after five seconds swaps the level-up
 * view for the grow animation. Escape is ignored while colliderForbid is active. After that,
 * Escape, the X button or the background grant the coin reward and return to the room. Tapping a
 * filled slot grants the same reward and opens that slot's dress-up or room-decor screen.
 */
using System.Collections;
using UnityEngine;


public class LevelUpGrowFullScreenInterface : MonoBehaviour {

	public TextMesh[] lvlNo;
	public TextMesh[] coinsCount;
	public GameObject colliderForbid;
	public GameObject colliderForbid2;
	public Transform BckGrndColl;
	
	public TextMesh[] sizeTexts;
	public GameObject LevelUp;
	public GameObject Grow;
	public Animator growAnimator;

	public GameObject sizeObj;
	
	public Transform  DressUp;
	public Transform  DecorLiving;
	public Transform  DecorKitchen;
	public Transform  DecorBathroom;
	public Transform  DecorBedroom;

	/// <summary>
	/// Next free slot in unlockObjects while SetIcons runs. SetIconsFinished resets it to 0, so
	/// each enable fills from slot 0 again.
	/// </summary>
	private int numberOfElements=0;
	public Transform[] unlockObjects;
	
	
	
	public Transform ControlFlow;
	
	public Transform ControlFullScreenTransform;
	public Transform ControlCoins;
	
	public Transform xButton;
	public Transform backButton;
	
	/// <summary>
	/// Transform hit when the mouse went down. A tap only counts if the release ray hits the same
	/// transform, so dragging off a button cancels it.
	/// </summary>
	private Transform tempTransform;
	
	/// <summary>
	/// Group that filled unlock slot 0, 1 and 2 (0 avatar, 1 living, 2 kitchen, 3 bathroom, 4
	/// bedroom). -1 matches no branch in OpenDress, so only the message and the coins happen.
	/// </summary>
	private int catIndexElement1 = -1;
	private int catIndexElement2 = -1;
	private int catIndexElement3 = -1;
	
	
	void OnEnable () {
		
		// Escape in Update is checked against this object, so Escape stays inert until
		// StandardAnim turns it off after five seconds.
		colliderForbid.SetActive(true);
		
		// Stopping by name first restarts the sequence from the beginning if the screen is enabled
		// again before an earlier run ended.
		StopCoroutine("PlaySounds");
		StartCoroutine("PlaySounds");
		
		// Slots are filled before the views show. The groups SetElement records here are what a
		// later slot tap passes to OpenDress.
		SetIcons();
		
		LevelUp.SetActive(true);
		Grow.SetActive(false);
		
		StopCoroutine("StandardAnim");
		StartCoroutine("StandardAnim");
		
		for(int i = 0; i < lvlNo.Length; ++i) {
			lvlNo[i].text = ConstSet.level.ToString();
		}
		
		for(int i = 0; i < coinsCount.Length; ++i) {
			coinsCount[i].text = ConstSet.coinsForNextLevel.ToString();
		}
		
		CheckSizeText();
	}

	/// <summary>
	/// Maps ConstSet.size 1 to 6 to its label, e.g. size 4 gives ConstSet.sizeTeen. Any other value
	/// keeps the literal default, and the same label goes into every entry of sizeTexts.
	/// </summary>
	public void CheckSizeText(){

		string size = "Baby";

		switch (ConstSet.size) {
		case 1:
			size = ConstSet.sizeBaby;
			break;
		case 2:
			size = ConstSet.sizeKind;
			break;
		case 3:
			size = ConstSet.sizeKid;
			break;
		case 4:
			size = ConstSet.sizeTeen;
			break;
		case 5:
			size = ConstSet.sizeStudent;
			break;
		case 6:
			size = ConstSet.sizeAdult;
			break;
		}

		for(int i = 0; i < sizeTexts.Length; ++i) {
			sizeTexts[i].text = size;
		}
	}
	
	
	/// <summary>
	/// Delays add up, so relative to enable: sound 34 at 0.75 s, 35 at 2.5 s, 36 at 2.75 s, 37 at
	/// 3.0 s and 33 at 3.25 s.
	/// </summary>
	IEnumerator PlaySounds(){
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
	
	/// <summary>
	/// At 5 s it swaps LevelUp for Grow and sets idAnim to 1. colliderForbid2 stays active for 1.1
	/// s more, so the size object appears about 6.1 s after enable.
	/// </summary>
	IEnumerator StandardAnim() {
		yield return new WaitForSeconds(5);
		colliderForbid.SetActive(false);
		colliderForbid2.SetActive(true);
		
		LevelUp.SetActive(false);
		Grow.SetActive(true);
		
		SoundController.sc.PlaySound(55);
		growAnimator.SetInteger("idAnim", 1);
		yield return new WaitForSeconds(1.1f);

		colliderForbid2.SetActive(false);
		sizeObj.SetActive(true);
		
	}
	
	void DressUpAvatar() {
		
	}
	
	
	
	
	/// <summary>
	/// Scans the five groups in fixed order (avatar, living, kitchen, bathroom, bedroom) and every
	/// category's elements. Each element whose unlockAtLvl equals the current level goes to
	/// SetElement, and that order decides which slot it lands in.
	/// </summary>
	void SetIcons(){
		int level = ConstSet.level;
		
		
		
		for(int i=0; i<DressUp.GetComponent<DressCharacter>().catArray.Length; ++i){
			for(int j = 0; j<DressUp.GetComponent<DressCharacter>().catArray[i].elements.Length; ++j){
				if(DressUp.GetComponent<DressCharacter>().catArray[i].elements[j].unlockAtLvl==level){
					SetElement(level, 0, i, DressUp.GetComponent<DressCharacter>().catArray[i].elements[j].elementName);
				}
			}
		}
		
		for(int i=0; i<DecorLiving.GetComponent<DressLiving>().catArray.Length; ++i){
			for(int j = 0; j<DecorLiving.GetComponent<DressLiving>().catArray[i].elements.Length; ++j){
				if(DecorLiving.GetComponent<DressLiving>().catArray[i].elements[j].unlockAtLvl==level){
					SetElement(level, 1, i, DecorLiving.GetComponent<DressLiving>().catArray[i].elements[j].elementName);
				}
			}
		}
		
		for(int i=0; i<DecorKitchen.GetComponent<DressKitchen>().catArray.Length; ++i){
			for(int j = 0; j<DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements.Length; ++j){
				if(DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[j].unlockAtLvl==level){
					SetElement(level, 2, i, DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[j].elementName);
				}
			}
		}
		
		for(int i=0; i<DecorBathroom.GetComponent<DressBathRoom>().catArray.Length; ++i){
			for(int j = 0; j<DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements.Length; ++j){
				if(DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[j].unlockAtLvl==level){
					SetElement(level, 3, i, DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[j].elementName);
				}
			}
		}
		
		for(int i=0; i<DecorBedroom.GetComponent<DressBedRoom>().catArray.Length; ++i){
			for(int j = 0; j<DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements.Length; ++j){
				if(DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[j].unlockAtLvl==level){
					SetElement(level, 4, i, DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[j].elementName);
				}
			}
		}
		SetIconsFinished();
	}
	
	/// <summary>
	/// Builds one flat icon index by adding a group offset (0, 6, 11, 17, 22) to the category, e.g.
	/// kitchen (2) category 3 gives 11 + 3 = 14. It records the group for the current slot, then
	/// passes index and name to that slot's ElementsToUnlockInterface.
	/// </summary>
	void SetElement(int levelIndex, int dress, int catIndex, string elementName){
		
		int indexElementInArray = -1;
		if(dress==0) indexElementInArray = catIndex;
		if(dress==1) indexElementInArray = 6+catIndex;
		if(dress==2) indexElementInArray = 11+catIndex;
		if(dress==3) indexElementInArray = 17+catIndex;
		if(dress==4) indexElementInArray = 22+catIndex;
		
		if(numberOfElements==0) catIndexElement1=dress;
		if(numberOfElements==1) catIndexElement2=dress;
		if(numberOfElements==2) catIndexElement3=dress;
		
		unlockObjects[numberOfElements].GetComponent<ElementsToUnlockInterface>().SetElement(indexElementInArray, elementName);
		numberOfElements++;
	}
	
	/// <summary>
	/// Slots without an unlock are hidden, so their old groups cannot be tapped; filled slots are
	/// shown. The counter is then reset for the next level-up.
	/// </summary>
	void SetIconsFinished(){
		for(int i = 0; i < unlockObjects.Length; ++i){
			unlockObjects[i].gameObject.SetActive(i<numberOfElements);
		}
		numberOfElements=0;
	}
	
	/// <summary>
	/// Called by all three unlock slots. It sends the same Reklame message and grants the same coin
	/// reward as closing. Group 0 opens the avatar dress-up; groups 1 to 4 set activeRoomIndex 0 to
	/// 3 for room decor. Both paths then turn the full screen off.
	/// </summary>
	void OpenDress(int dressIndex){
		
		if(GameObject.Find("Comunication")!=null){
			GameObject.Find("Comunication").SendMessage("Reklame", "LevelUp");
		}
		
		
		
		ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsForNextLevel);
		
		if(dressIndex==0){//avatar case
			
			ControlFlow.GetComponent<ControlFlow>().ActivateAvatarDressUp();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}else if(dressIndex==1){//living case
			ConstSet.activeRoomIndex=0;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}else if(dressIndex==2){//kitchen case
			ConstSet.activeRoomIndex=1;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		
		}else if(dressIndex==3){//bathroom case
			ConstSet.activeRoomIndex=2;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		
		}else if(dressIndex==4){//bedroom case
			ConstSet.activeRoomIndex=3;
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoomDecor();
			ControlFullScreenTransform.GetComponent<FullScreenController>().FullScreenOff();
		}
		
	}

	void ButtonClicked (int buttonOrderNumber){
		// Calling from c++ , Index is now 0 for avatar, 1 for one room, 2 for second room, 3 for 3 room, 4 for 4 room
		int temp = buttonOrderNumber-1;
		Debug.Log("LevelUp full screen interface clicked button : "+temp);
		
	}
	
	/// <summary>
	/// Grants the level-up coin reward and returns to the active room. When the active room index
	/// is 3, BedRoomMain.firstTimeEntered is set first.
	/// </summary>
	void XButtonClicked(){
		
		Debug.Log("Ukoliko je preso na sledeci nivo dok spava treba da mu ostane ugaseno svetlo");
		
		if(ConstSet.activeRoomIndex==3){
			BedRoomMain.firstTimeEntered = true;
		}
		
		
		if(GameObject.Find("Comunication")!=null){
			GameObject.Find("Comunication").SendMessage("Reklame", "LevelUp");
		}
		
		
		ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsForNextLevel);
		
		
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	void BackButtonClicked(){
	}
	
	void Update(){
		// Escape acts like X, but only once colliderForbid is off and no dialog is open.
		if (Input.GetKeyUp(KeyCode.Escape) && ConstSet.dialogActive==false && colliderForbid.gameObject.activeInHierarchy==false){
			XButtonClicked();
		}
		
		if(Input.GetMouseButtonDown(0)){
			tempTransform = null;
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform == xButton){
					tempTransform = xButton;
				}
				if(hit.transform == backButton){
					tempTransform = backButton;
				}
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
			
		}else if(Input.GetMouseButtonUp(0)){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform == tempTransform){
					if(hit.transform == xButton){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform == backButton){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
					if(hit.transform == unlockObjects[0]){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement1);
					}
					if(hit.transform == unlockObjects[1]){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement2);
					}
					if(hit.transform == unlockObjects[2]){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						OpenDress(catIndexElement3);
					}
					// A tap on the background collider closes the screen just like X.
					if(hit.transform == BckGrndColl){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
				}
			}
		}
	}
}
