/*
 * Runs a bathroom scene in which the player drags tools with the pointer: the brush spawns soap
 * objects over the avatar, the shower drags across it and removes soap, the towel wipes away the
 * water drops, and the avatar can be dragged onto the toilet. Update raycasts on press to choose
 * which tool or target starts, moves the active object every frame, and on release calls the
 * matching End method. The active and finished flags, the static ConstSet flags bathingOn and
 * takingAShit, and the number of children under SoapHolder (the soap still on the avatar) are
 * shared across these steps. Cleanness is rewarded only when the shower and brush steps are
 * finished and then the towel is used. OnEnable resets everything, including the toilet target
 * position, before any input is handled.
 */
using UnityEngine;
using System.Collections;

public class BathRoomMain : MonoBehaviour {

	public Transform EnergyControllerTrans;
	public Transform ControlRoomDecor;

	public GameObject hand;

	public Transform Avatar;
	public Transform Shower;
	public Transform Brush;
	public Transform TowelHolder;
	public Transform SoapHolder;
	public Transform WaterParticlesHolder;
	public GameObject Soap;
	public Transform DirtHolder;
	public Transform ScrubRoomIcon;

	public Transform ControlBubbles;
	/// <summary>
	/// Time at which the next need bubble may be shown; 0 right after enable makes the first check
	/// only schedule the next one.
	/// </summary>
	private float checkTimeForBubbles;
	private float stepForBubblesCheck = 10f;

	public Transform ToiletHolder;

	/// <summary>
	/// Local position the avatar snaps to when dropped near the toilet, recomputed on enable from
	/// the visible toilet and ConstSet.size.
	/// </summary>
	private Vector3 positionForTakingADump = new Vector3(0, 0, 0);

	/// <summary>
	/// Offset from the pointer's world point (at depth 10) to the grabbed object, so the object
	/// keeps its grip point instead of jumping under the pointer; shared by brush, shower and
	/// avatar drags.
	/// </summary>
	private Vector3 brushDiff = new Vector3(0, 0, 0);
	/// <summary>
	/// Brush position from the previous frame; soap only spawns once the brush has moved more than
	/// 0.1 since then.
	/// </summary>
	private Vector3 oldBrushPos = new Vector3(0, 0, 0);
	private Vector3 showerNonEditedPos = new Vector3(0, 0, 0);

	private bool activeBrush = false;
	/// <summary>
	/// Set when a brush stroke ends and required, together with finishedShower, for the towel to
	/// grant cleanness.
	/// </summary>
	private bool finishedBrush = false;
	private bool activeShower = false;
	private bool finishedShower = false;
	private bool activeTowel = false;

	public Transform colliderForbidClick;
	public Transform BubbleController;
	/// <summary>
	/// Distance between the dragged avatar and the toilet target, clamped to 2.5; TestShit treats
	/// under 1 as a drop on the toilet.
	/// </summary>
	float magnitude = 0f;
	public Transform AvatarShadow;

	/// <summary>
	/// Object pressed on mouse-down; a toilet or the scrub icon only acts when the release hits
	/// that same object.
	/// </summary>
	private Transform tempTransform;

	public GameObject Loader;

	/// <summary>
	/// Resets the scene on every activation, so state from a previous visit never carries over.
	/// </summary>
	void OnEnable() {
		checkTimeForBubbles = 0f;
		
		this.ControlRoomDecor.GetComponent<DressBathRoom>().SetNewElementsBadgeMainInterface();

		SetObjectToEnablePosition();
		
		// The hint hand appears only outside the tutorial, before the tutorial-completion key
		// exists, while handShown is still 0 and the avatar can use the toilet.
		if(!EnergyControllerTutorial.isTutorial && !PlayerPrefs.HasKey("tutorialCompletedFirstTime") && PlayerPrefs.GetInt("handShown") == 0 && ConstSet.canPiss) {
			this.hand.SetActive(true);
		}
	}

	void OnDisable() {
		ConstSet.bathingOn = false;
		// Clears the avatar collider so it cannot be grabbed while the scene is inactive.
		DisableAvatarCollider();
	}

	/// <summary>
	/// Finds the visible toilet, then scales its seat position to the avatar size and parent
	/// transform.
	/// </summary>
	void SetPositionForTakingADump() {
		int activeToilet = 0;
		for(int i=0; i<ToiletHolder.childCount; i++) {
			// Keeps the last active child index; if none is active the index stays 0 and toilet
			// 0's position is used.
			if(ToiletHolder.GetChild(i).gameObject.activeInHierarchy) {
				activeToilet = i;
			}
			// The last child of each toilet holds the effect started in Shit; it is hidden on
			// every reset.
			ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).gameObject.SetActive(false);
		}

		float s0 = 0.86f;
		float s1 = 0.9f;
		float s2 = 0.95f;
		float s3 = 1.0f;
		float s4 = 1.06f;
		float s5 = 1.12f;
		
		// An index above 9 matches no case and leaves the previous target position in place.
		switch (activeToilet) {
		case 0:	//a
				positionForTakingADump = new Vector3(1.65f, 2.24f, 0);
			break;
		case 1:	//b
				positionForTakingADump = new Vector3(1.65f, 2.24f, 0);
			break;
		case 2:	//c
				positionForTakingADump = new Vector3(1.61f, 2.28f, 0);
			break;
		case 3:	//d
				positionForTakingADump = new Vector3(1.50f, 2.08f, 0);	
			break;
		case 4:	//e
				positionForTakingADump = new Vector3(1.44f, 2.26f, 0);	
			break;
		case 5:	//f
				positionForTakingADump = new Vector3(1.52f, 1.81f, 0);	
			break;
		case 6:	//g
				positionForTakingADump = new Vector3(1.37f, 1.77f, 0);	
			break;
		case 7:	//h
				positionForTakingADump = new Vector3(1.30f, 1.27f, 0);	
			break;
		case 8:	//i
				positionForTakingADump = new Vector3(1.33f, 1.77f, 0);
			break;
		case 9:	//j
				positionForTakingADump = new Vector3(1.57f, 2.21f, 0);
			break;
		}

		// ConstSet.size 1..6 selects a ratio from 0.86 to 1.12; any other size falls back to 0.86.
		float sizeRatio = s0;
		switch(ConstSet.size) {
		case 1:
			sizeRatio = s0;
			break;
		case 2:
			sizeRatio = s1;
			break;
		case 3:
			sizeRatio = s2;
			break;
		case 4:
			sizeRatio = s3;
			break;
		case 5:
			sizeRatio = s4;
			break;
		case 6:
			sizeRatio = s5;
			break;
		}

		// Example: toilet 0 with size 1 gives x = 1.65 / 0.86 ≈ 1.92 and y = 2.24 / 0.86 ≈ 2.60
		// minus the parent's local y divided by its y scale; sizes below 4 then add the parent's
		// local y back.
		float tempY = positionForTakingADump.y / sizeRatio - Avatar.parent.localPosition.y / Avatar.parent.localScale.y;
		if(ConstSet.size < 4) {
			tempY += Avatar.parent.localPosition.y;
		}
		positionForTakingADump = new Vector3(positionForTakingADump.x / sizeRatio, tempY, 0);
	}

	/// <summary>
	/// Full reset run from OnEnable: clears every tool flag, returns tools to rest, removes all
	/// soap and restores the avatar.
	/// </summary>
	void SetObjectToEnablePosition () {
		activeBrush = false;
		activeTowel = false;
		ConstSet.bathingOn = false;
		this.finishedBrush = false;
		this.activeShower = false;
		this.finishedShower = false;
		ConstSet.takingAShit = false;
	
		//towel
		TowelHolder.localPosition = new Vector3(0, 0, 0);
		for(int i=0; i<TowelHolder.childCount; i++) {
			TowelHolder.GetChild(i).localPosition = new Vector3(-1.69f, 1.115f, 0);
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(true);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(false);
		}
		
		//shower
		Shower.localPosition = new Vector3(0, 0, 0);
		Shower.GetChild(2).gameObject.SetActive(false);
		
		//brush
		Brush.localPosition = new Vector3(0, 0, 0);
		//destroy exsisting soaps
		int cLength = SoapHolder.childCount-1;
		// Destroys from the last child back to the first, so each index is still valid when it is
		// reached.
		for(int i=cLength; i>-1; i--) {
			Destroy(SoapHolder.GetChild(i).gameObject);
		}
		
		for(int i=0; i<TowelHolder.childCount; i++) {
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(true);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(false);
			TowelHolder.GetChild(i).localPosition = new Vector3(-1.69f, 1.115f, 0);
		}


		// SetPositionForTakingADump runs last, after EndedAvatarShit has restored the avatar.
		EnableAvatarCollider();
		EndedAvatarShit();
		WaterParticlesHolder.gameObject.SetActive(false);
		SetPositionForTakingADump();
	}

	/// <summary>
	/// Returns the towel, shower and brush to rest and clears the brush and towel flags, but leaves
	/// the finished flags, bathingOn and any soap untouched.
	/// </summary>
	void SetObjectToStartPosition () {
		//towel
		TowelHolder.localPosition = new Vector3(0, 0, 0);
		for(int i=0; i<TowelHolder.childCount; i++) {
			TowelHolder.GetChild(i).localPosition = new Vector3(-1.69f, 1.115f, 0);
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(true);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(false);
		}
		
		//shower
		Shower.localPosition = new Vector3(0, 0, 0);
		Shower.GetChild(2).gameObject.SetActive(false);
		
		//brush
		Brush.localPosition = new Vector3(0, 0, 0);
		
		activeBrush = false;
		activeTowel = false;

		for(int i=0; i<TowelHolder.childCount; i++) {
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(true);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(false);
			TowelHolder.GetChild(i).localPosition = new Vector3(-1.69f, 1.115f, 0);
		}
	}



	/// <summary>
	/// Clearing finishedBrush means every new stroke must be ended again before the towel can pay
	/// out.
	/// </summary>
	void StartedBrush () {
		activeBrush = true;
		this.finishedBrush = false;
		//*********** SOUND ***********
		SoundController.sc.PlayLoopSound(40);
		//*****************************
	}

	/// <summary>
	/// Ends a brush drag on release; the looping sound started in StartedBrush is stopped here.
	/// </summary>
	void EndedBrush () {
		//*********** SOUND ***********
		SoundController.sc.StopLoopSound(40);
		//*****************************
		activeBrush = false;
		this.finishedBrush = true;
		Brush.localPosition = new Vector3(0, 0, 0);

		// With soap still present, bathingOn is set and the avatar collider disabled so the avatar
		// cannot be dragged away while soaped. Update sets the collider from ConstSet.canPiss
		// every frame afterwards.
		if(SoapHolder.childCount == 0) {
			EnableAvatarCollider();
		}else {
			ConstSet.bathingOn = true;
			DisableAvatarCollider();
		}
	}

	void StartedShower () {
		ConstSet.bathingOn = true;
		activeShower = true;
		this.finishedShower = false;
		Shower.GetChild(2).gameObject.SetActive(true);
		// Restarting the coroutine keeps a quick re-grab from running two sound sequences at once.
		StopCoroutine("ShowerSound");
		StartCoroutine("ShowerSound");
	}

	void EndedShower () {
		activeShower = false;
		Shower.GetChild(2).gameObject.SetActive(false);
		Shower.localPosition = new Vector3(0, 0, 0);
		// The shower only counts as finished when every soap object is gone; otherwise the player
		// has to shower again.
		if(SoapHolder.childCount == 0) {
			this.finishedShower = true;
			WaterParticlesHolder.gameObject.SetActive(true);
			// Drops animate with param 0 and switch to param 2 after 2.4 seconds through
			// WaitForIdleDrops.
			WaterParticlesHolder.GetChild(0).GetComponent<Animator>().SetInteger("param", 0);
			StopCoroutine("WaitForIdleDrops");
			StartCoroutine("WaitForIdleDrops");
			//change to base zero
			for(int i=0; i<DirtHolder.childCount; i++) {
				// Alpha 0 hides the dirt sprites completely once the avatar is clean.
				DirtHolder.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			}
		}
		StopCoroutine("ShowerSound");
		//*********** SOUND ***********
		SoundController.sc.StopLoopSound(18);
		// Stops the loop that ShowerSound started after its 0.2 second delay.
		SoundController.sc.PlaySound(19);
		//*****************************
	}

	/// <summary>
	/// Plays a start sound, then after 0.2 seconds starts sound 18, which EndedShower stops.
	/// </summary>
	IEnumerator ShowerSound () {
		//*********** SOUND ***********
		SoundController.sc.PlaySound(17);
		//*****************************
		yield return new WaitForSeconds(0.2f);
		//*********** SOUND ***********
		SoundController.sc.PlaySound(18);
		//*****************************
	}

	IEnumerator WaitForIdleDrops () {
		yield return new WaitForSeconds(2.4f);
		WaterParticlesHolder.GetChild(0).GetComponent<Animator>().SetInteger("param", 2);
	}

	/// <summary>
	/// Switches the drops animation to param 1 and hides the drops after 1.4 seconds, even if the
	/// towel is still held.
	/// </summary>
	void StartedTowel () {
		WaterParticlesHolder.GetChild(0).GetComponent<Animator>().SetInteger("param", 1);
		StopCoroutine("WaitForWipe");
		StartCoroutine("WaitForWipe");
		ConstSet.bathingOn = true;
		activeTowel = true;
		for(int i=0; i<TowelHolder.childCount; i++) {
			// Each towel child swaps its first child for its second while held; EndedTowel swaps
			// them back.
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(false);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(true);
		}
		//*********** SOUND ***********
		SoundController.sc.PlaySound(53);
		//*****************************
	}

	IEnumerator WaitForWipe () {
		yield return new WaitForSeconds(1.4f);
		WaterParticlesHolder.gameObject.SetActive(false);
	}

	/// <summary>
	/// Called on release only while activeTowel is set, so the reward condition depends on the
	/// shower and brush having finished first.
	/// </summary>
	void EndedTowel () {
		//*********** SOUND ***********
		SoundController.sc.StopLoopSound(53);
		//*****************************
		//test if finish
		Debug.Log("finishedShower : "+finishedShower+" | finishedBrush : "+finishedBrush+" | activeTowel : "+activeTowel);
		if(finishedShower && finishedBrush && activeTowel) {
			ConstSet.bathingOn = false;
			if(!EnergyControllerTutorial.isTutorial) {
				// Adds 50 cleanness and notifies AchievementsCounter if that object exists; the
				// tutorial gets neither.
				EnergyControllerTrans.GetComponent<EnergyController>().ChangeEnergyCleanness(50);
				if(GameObject.Find("AchievementsCounter") != null) {
					GameObject.Find("AchievementsCounter").SendMessage("OkupaoZecicu");
				}
			}
			if(ConstSet.bathingOn) {
				ConstSet.bathingOn = false;
				EnableAvatarCollider();
			}
		}
		WaterParticlesHolder.gameObject.SetActive(false);
		activeTowel = false;
		for(int i=0; i<TowelHolder.childCount; i++) {
			TowelHolder.GetChild(i).GetChild(0).gameObject.SetActive(true);
			TowelHolder.GetChild(i).GetChild(1).gameObject.SetActive(false);
			TowelHolder.GetChild(i).localPosition = new Vector3(-1.69f, 1.115f, 0);
		}
	}

	void EnableAvatarCollider(){
		Avatar.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// The null check lets this run from OnDisable while the avatar reference may already be gone.
	/// </summary>
	void DisableAvatarCollider(){
		if(Avatar!=null){
			Avatar.GetComponent<BoxCollider>().enabled = false;
		}
	}

	/// <summary>
	/// Starts dragging the avatar only when no bathing is in progress; Update then moves and scales
	/// it every frame.
	/// </summary>
	void StartedAvatarShit () {
		if(!ConstSet.bathingOn) {
			//check if hand and disable
			if(!EnergyControllerTutorial.isTutorial) {
				this.hand.SetActive(false);
				// Stores handShown so OnEnable never shows the hint hand again.
				PlayerPrefs.SetInt("handShown", 1);
			}
			BubbleController.GetComponent<ControlBubbles>().HideAllBubbles();
			AnimController.AnimCtrl.StopWaiting();
			AnimController.AnimCtrl.ForbidListening();
			ConstSet.takingAShit = true;

			// Turns on the blocking collider while the avatar is dragged; EndedAvatarShit turns it
			// off.
			colliderForbidClick.gameObject.SetActive(true);

			AvatarShadow.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Restores the avatar to its base local position and full scale and shows the shadow again.
	/// </summary>
	void EndedAvatarShit () {
		ConstSet.takingAShit = false;
		if(colliderForbidClick.gameObject != null) {
			colliderForbidClick.gameObject.SetActive(false);
		}
		Avatar.localPosition = new Vector3(0, 0, 0);
		Avatar.localScale = new Vector3(1, 1, 1);
		AvatarShadow.gameObject.SetActive(true);
	}

	/// <summary>
	/// On release, a drop within 1 unit of the target snaps the avatar to the seat at scale 0.55
	/// and starts Shit; any farther drop returns it home.
	/// </summary>
	void TestShit () {
		if(magnitude < 1f) {
			// Clearing takingAShit first stops Update from dragging the avatar off the seat.
			ConstSet.takingAShit = false;
			magnitude = 0f;
			Avatar.localPosition = positionForTakingADump;
			Avatar.localScale = new Vector3(0.55f, 0.55f, 1);
			StartCoroutine("Shit");
		}else {
			EndedAvatarShit();
		}
	}

	/// <summary>
	/// Plays the animation, waits 3 seconds, reports to the tutorial or energy controller once per
	/// active toilet, then restores the avatar.
	/// </summary>
	IEnumerator Shit () {
		if(EnergyControllerTutorial.isTutorial) {
			EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().DragedToToilet();	
		}
		AnimController.AnimCtrl.PlayShitAnimation();
		Debug.Log("Produzi animaciju sranja");

		yield return new WaitForSeconds(3f);
		Debug.Log("SHIT TAKEN");

		for(int i=0; i<ToiletHolder.childCount; i++) {
			if(ToiletHolder.GetChild(i).gameObject.activeInHierarchy) {
				if(EnergyControllerTutorial.isTutorial) {
					EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().FinishedToilet();
				}else {
					EnergyControllerTrans.GetComponent<EnergyController>().ShitTaken();
				}
				// Stops a running flush so its delayed steps cannot hide the effect started below.
				StopCoroutine("WaterPulled");
				ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).gameObject.SetActive(false);
				var emission = ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).GetChild(0).GetComponent<ParticleSystem>().emission;
				emission.enabled = true;
				// The effect object is switched off and on again so it restarts with emission
				// enabled.
				ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).gameObject.SetActive(true);
			}
		}
		
		EndedAvatarShit();
	}

	/// <summary>
	/// Restarts the flush sequence so repeated clicks do not overlap.
	/// </summary>
	void ToiletWater () {
		StopCoroutine("WaterPulled");
		StartCoroutine("WaterPulled");
	}

	/// <summary>
	/// Pulls the handle for 0.5 seconds, stops the effect emission, and after 6 more seconds hides
	/// the effect and re-enables its emission for the next use.
	/// </summary>
	IEnumerator WaterPulled () {
		for(int i=0; i<ToiletHolder.childCount; i++) {
			if(ToiletHolder.GetChild(i).gameObject.activeInHierarchy) {
				ToiletHolder.GetChild(i).GetComponent<Animator>().SetBool("toiletPull", true);
			}
		}
		yield return new WaitForSeconds(0.5f);
		//*********** SOUND ***********
		SoundController.sc.PlaySound(21);
		//*****************************
		for(int i=0; i<ToiletHolder.childCount; i++) {
			if(ToiletHolder.GetChild(i).gameObject.activeInHierarchy) {
				ToiletHolder.GetChild(i).GetComponent<Animator>().SetBool("toiletPull", false);
				var emission = ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).GetChild(0).GetComponent<ParticleSystem>().emission;
				emission.enabled = false;
			}
		}
		yield return new WaitForSeconds(6f);
		for(int i=0; i<ToiletHolder.childCount; i++) {
			if(ToiletHolder.GetChild(i).gameObject.activeInHierarchy) {
				ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).gameObject.SetActive(false);
				var emission = ToiletHolder.GetChild(i).GetChild(ToiletHolder.GetChild(i).childCount-1).GetChild(0).GetComponent<ParticleSystem>().emission;
				emission.enabled = true;
			}
		}

	}
	
	void Update () {
		// Escape either sends a message to the Comunication object when its flag is set, or, with
		// no dialog open, saves, schedules notifications and quits.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (Comunication.Chartboost) {
				GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}else if(ConstSet.dialogActive == false) {
				Debug.Log("ugasi igricu iz Kuhinje");
				EnergyControllerTrans.GetComponent<EnergyController>().SaveOnExit();
				EnergyControllerTrans.GetComponent<EnergyController>().ScheduleNotifications();
				Application.Quit();
			}
		}


		if(Input.GetMouseButtonDown(0)) {
			tempTransform = null;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Each check is a separate if, but one raycast hits a single transform, so at most one
			// tool starts per press.
			if(Physics.Raycast(ray, out hit)) {
				if(hit.transform == Brush) {
					brushDiff = Brush.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
					StartedBrush();
				}
				if(hit.transform == Shower) {
					brushDiff = Shower.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
					StartedShower();
				}
				if(hit.transform == TowelHolder) {
					StartedTowel();
				}

				if(hit.transform == Avatar && ConstSet.canPiss == true) {
					brushDiff = Avatar.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
					StartedAvatarShit();
				}
				if(hit.transform == ScrubRoomIcon) {
					tempTransform = ScrubRoomIcon;
				}
				for(int i=0; i<ToiletHolder.childCount; i++) {
					if(hit.transform == ToiletHolder.GetChild(i)) {
						tempTransform = ToiletHolder.GetChild(i);
					}
				}
			}
		}

		if(Input.GetMouseButtonUp(0)) {

			// Active tools end before the click raycast, so soap, towel and avatar state is
			// settled first.
			if(activeBrush) {
				EndedBrush();
			}
			if(activeShower) {
				EndedShower();
			}
			if(activeTowel) {
				EndedTowel();
			}
			if(ConstSet.takingAShit) {
				TestShit();
			}


			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)) {
				for(int i=0; i<ToiletHolder.childCount; i++) {
					// A toilet flushes only if the same toilet was both pressed and released.
					if(hit.transform == tempTransform && hit.transform == ToiletHolder.GetChild(i)) {
						ToiletWater();
					}
				}
				if(hit.transform == tempTransform && hit.transform == ScrubRoomIcon) {
					StopCoroutine("ButtonScrub");
					StartCoroutine("ButtonScrub");
				}
			}
		}

		if(activeBrush) {
			Brush.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f)) + brushDiff;
			if(Vector3.Magnitude(Brush.position - oldBrushPos) > 0.1f) {
				//proveri da li je na brush
				if(Brush.position.x < -0.2f && Brush.position.x > -3.2f && Brush.position.y > 0.7f && Brush.position.y < 4.7f) {

					// At most 200 soap objects exist at once.
					if(SoapHolder.childCount < 200) {
						// Subtracting brushDiff places the soap at the pointer point, with up to
						// 0.2 random jitter on each axis, at z = -1.
						GameObject newSoap = Instantiate(Soap, new Vector3(Brush.position.x - brushDiff.x +  Random.Range(-0.2f, 0.2f), Brush.position.y - brushDiff.y + Random.Range(-0.2f, 0.2f), -1), Quaternion.identity) as GameObject;
						newSoap.transform.parent = SoapHolder;

						//try to change shader base height
						if(SoapHolder.childCount > 125) {
							// More soap lowers the value; for example 60 soap objects fall in the
							// "> 50" band and give 3.
							ConstSet.collisionCountForSoap = 0;
						}else if(SoapHolder.childCount > 100) {
							ConstSet.collisionCountForSoap = 1;
						}else if(SoapHolder.childCount > 75) {
							ConstSet.collisionCountForSoap = 2;
						}else if(SoapHolder.childCount > 50) {
							ConstSet.collisionCountForSoap = 3;
						}else if(SoapHolder.childCount > 25) {
							ConstSet.collisionCountForSoap = 4;
						}else {
							ConstSet.collisionCountForSoap = 5;
						}
						
						//if soap exist body is dirty
						ConstSet.bathingOn = true;

						//change dirt base
						float op = -0.0033f * SoapHolder.childCount + 0.3f;
						for(int i=0; i<DirtHolder.childCount; i++) {
							DirtHolder.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, op);
						}

					}
				}
			}
			oldBrushPos = Brush.position;
		}

		if(activeShower) {
			showerNonEditedPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f)) + brushDiff;
			// The shower's world y is clamped between -3.25 and 1, while x follows the pointer
			// freely.
			if(showerNonEditedPos.y > 1f) {
				showerNonEditedPos.y = 1f;
			}
			if(showerNonEditedPos.y < -3.25f) {
				showerNonEditedPos.y = -3.25f;
			}
			Shower.position = showerNonEditedPos;
			if(SoapHolder.childCount > 0) {
				// While the shower is held, one soap object is destroyed each frame, oldest first.
				Destroy(SoapHolder.GetChild(0).gameObject);
			}
		}

		if(activeTowel) {
			Vector3 newTempi = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
			for(int i=0; i<TowelHolder.childCount; i++) {
				// The towel follows the pointer with no grip offset.
				TowelHolder.GetChild(i).position = newTempi;
			}
		}

		if(ConstSet.takingAShit) {
			Avatar.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f)) + brushDiff;
			magnitude = Vector3.Magnitude(Avatar.position - positionForTakingADump);
			if(magnitude > 2.5f) {
				magnitude = 2.5f;
			}
			// Scale grows with distance from the seat: 0.55 at the target up to 1.0 at the clamped
			// 2.5, so the avatar is full size when far away.
			float ss = 0.18f * magnitude + 0.55f;
			Avatar.localScale = new Vector3(ss, ss, 1);
		}


		if(ConstSet.canPiss) {
			EnableAvatarCollider();
		}else {
			DisableAvatarCollider();
		}

		// Bubbles wait while any tool is active; otherwise one is shown every 10 seconds, except
		// on the first pass after enable.
		if(activeShower || activeBrush || activeTowel || checkTimeForBubbles >= Time.time) {
		}else {
			if(checkTimeForBubbles != 0) {
				ShowBubble();
			}
			checkTimeForBubbles = Time.time + stepForBubblesCheck;
		}
	}

	/// <summary>
	/// Shows at most one bubble, chosen in order sick, piss, hungry, tired, then bored.
	/// </summary>
	void ShowBubble () {
		if(ConstSet.isSick) {
			this.ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Sick);
		}else if(ConstSet.isGonnaPiss) {
			this.ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Piss);
		}else if(ConstSet.isHungry) {
			this.ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Hungry);
		}else if(ConstSet.isTired) {
			this.ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Tired);
		}else if(ConstSet.isBored) {
			this.ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Borred);
		}
	}

	/// <summary>
	/// Plays a sound, waits 0.2 seconds, then sets scene index 12 in ConstSet and activates the
	/// Loader.
	/// </summary>
	IEnumerator ButtonScrub () {
		//*********** SOUND ***********
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		//*****************************
		yield return new WaitForSeconds(0.2f);
		ConstSet.sceneIndexToLoad = 12;
		this.Loader.SetActive(true);
	}
}
