/*
 * Runs a minigame in which the player drags one of up to four tools across a character. Start
 * shows the welcome dialog only on the first visit and otherwise calls DialogOff, which records
 * each tool's resting pose and shows the hint for the next unfinished tool. In Update, a press on
 * a tool starts it, dragging moves and aims it, and releasing a held tool snaps all tools back
 * before the animation and progress are rechecked. Finished1 to Finished4 count hits per tool, and
 * CheckFinish saves per-tool keys in PlayerPrefs and, once all four are done, plays the
 * celebration and restores health.
 */
using UnityEngine;
using System.Collections;

public class DentistController : MonoBehaviour {

	/// <summary>
	/// Draggable tools, indexed 0 to 3 throughout; each needs a BoxCollider and at least three
	/// children, with child 1 anchoring its particles and child 2 shown only while it is in use.
	/// </summary>
	public	Transform[] dentistDevices;
	public	Transform[] particlesForDevices;
	public	Transform xButton;
	private	Transform tempTransform;
	public	Transform AvatarAnim;

	public GameObject foam;
	public Transform foamParent;

	public GameObject Tut;
	private bool tutActive;

	public GameObject WelcomeDialog;
	public GameObject Loader;

	public Transform bodyColl;
	/// <summary>
	/// True from a press on a tool until the next release, and Update drags while it holds; being
	/// public static, it can be read from other classes.
	/// </summary>
	public static bool dentistMouseDown = false;
	/// <summary>
	/// These three arrays are fixed at four slots, so dentistDevices must not hold more than four
	/// tools.
	/// </summary>
	private	bool[] selectedDevice = new bool[4];
	private	Vector3[] PositionsDevices = new Vector3[4];
	private	Quaternion[] RotationDevices = new Quaternion[4];
	
	private bool activateBrushHand = true;
	private bool activateGreenThingHand = true;
	private bool activateDrillHand = true;
	private bool activateSuctionHand = true;

	private float time;
	private float timeToRotate = 0.5f;
	private Vector3 rotacija = new Vector3 (0f, 0f, 0f);
	private int ugaoparametar = -90;
	/// <summary>
	/// Which side the dragged tool last crossed from; it flips with hysteresis between limitX2 and
	/// limitX1, so it does not flicker near the centre.
	/// </summary>
	private bool fromLeft; 
	/// <summary>
	/// World x thresholds (1 and -1) for that switch; limitX is the x of the point the tool aims
	/// at, and it stays 0 until the first switch.
	/// </summary>
	private float limitX1 = 1f;
	private float limitX2 = -1f;
	private float limitX = 0f;

	public static bool oneEndFix = false;

	public GameObject waterdrops;

	private bool finish1 = false;
	private int i1 = 0;
	private bool finish2 = false;
	private int i2 = 0;
	private bool finish3 = false;
	private bool finish4 = false;
	private int i4 = 0;
	private bool hoorayPlayed = false;

	public Transform BodyColor;
	public Transform Cariessss;
	public Transform Scaleeeee;
	public Transform WaterDrops;

	/// <summary>
	/// Animation id last started by PlayAnimCor, or -1 before any; a value of 9 means the
	/// celebration is running, and PlayIdleAnim will not interrupt it.
	/// </summary>
	private int tempIndex = -1;
	private bool fixAnimAllowed = true;
	private bool wait1secforjump = false;

	void Start () {
		SoundController.sc.PlayLoopSound (54);

		// The welcome dialog appears only while the stored counter is 0, and the counter is set to
		// 1 right after, so every later visit skips it.
		if (PlayerPrefs.GetInt ("DentistSceneEnterNumber", 0) > 0) {
			WelcomeDialog.SetActive(false);
		}
		else{
			WelcomeDialog.SetActive(true);
		}
		PlayerPrefs.SetInt ("DentistSceneEnterNumber", 1);

		if(GameObject.Find("AchievementsCounter") != null){
			GameObject.Find("AchievementsCounter").SendMessage("OtisaoKodZubara");
		}

		// With no welcome dialog, set-up runs at once; otherwise this object is deactivated, which
		// stops Update until it is reactivated, and until DialogOff runs the stored rest poses
		// keep their default values.
		if (WelcomeDialog.activeInHierarchy == false) {
			DialogOff();
		}
		else{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Must run before the first drag, because it captures the rest poses that SetToStartPosDevices
	/// restores; it also shows the hint for the next unfinished tool.
	/// </summary>
	public void DialogOff(){
		CheckActiveHands ();
		GetLocalPositionsAndRotationsOfDevices ();
		Debug.Log ("usao u scenu za popravljanje zuba " + Time.time.ToString ());
	}

	private void StartDevice(int indexDevice){
		TurnOffHands ();

		selectedDevice [indexDevice] = true;
		particlesForDevices [indexDevice].transform.parent = dentistDevices [indexDevice].GetChild (1);
		particlesForDevices [indexDevice].transform.localPosition = new Vector3 (0f, 0f, 0f);
		particlesForDevices [indexDevice].transform.localRotation = Quaternion.Euler (0f, 90f, 0f);
		// Cancels a hide still pending from an earlier release; otherwise the particles would
		// vanish about a second into this new drag.
		StopCoroutineForParticle (indexDevice);

		// Only tool 0 gets its particle object activated and its dWorks animator flag set; tools 2
		// and 3 start their own loop sounds, and tool 1 starts none.
		if (indexDevice == 0) {
			SoundController.sc.PlayLoopSound(38);
			particlesForDevices [indexDevice].gameObject.SetActive (true);
		}
		
		dentistDevices[indexDevice].GetChild(2).gameObject.SetActive (true);
		if (indexDevice == 0) {
			dentistDevices[indexDevice].GetComponent<Animator>().SetBool("dWorks", true);
		}
		if (indexDevice == 2) {
			SoundController.sc.PlayLoopSound(40);
			for (int i = 0; i < (bodyColl.GetComponents<BoxCollider> ()).Length; i++) {
				(bodyColl.GetComponents<BoxCollider> ())[i].enabled = true;
			}
		}
		if (indexDevice == 3) {
			SoundController.sc.PlayLoopSound(39);
		}

		//sva dugmad van collidera da ne bi odlepilo usisivac npr
		for(int i = 0; i < dentistDevices.Length; i ++){
			dentistDevices[i].GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void GetLocalPositionsAndRotationsOfDevices(){
		for(int i = 0; i < dentistDevices.Length; i++){
			PositionsDevices[i] = dentistDevices[i].localPosition;
			RotationDevices[i] = dentistDevices[i].localRotation;
		}
	}

	/// <summary>
	/// Runs on release of a held tool: it stops loop sounds 38, 39, 40 and 44 and resets all tools,
	/// not just the one that was dragged.
	/// </summary>
	private void SetToStartPosDevices(){
		SoundController.sc.StopLoopSound(38);
		SoundController.sc.StopLoopSound(39);
		SoundController.sc.StopLoopSound(40);
		SoundController.sc.StopLoopSound(44);

		for(int i = 0; i < dentistDevices.Length; i ++){
			dentistDevices[i].localPosition = PositionsDevices[i];
			dentistDevices[i].localRotation = RotationDevices[i];
			// Detaching leaves the particles where the tool was while the tool snaps back; each
			// particle object is then hidden one second later by its Stop coroutine.
			particlesForDevices[i].parent = null;
			StartCoroutineForParticle(i);
			dentistDevices[i].GetChild(2).gameObject.SetActive(false);
		}
		
		for (int i = 0; i < (bodyColl.GetComponents<BoxCollider>()).Length; i++) {
			(bodyColl.GetComponents<BoxCollider>()) [i].enabled = false;
		}
		
		for(int i = 0; i < dentistDevices.Length; i ++){
			dentistDevices[i].GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// Clears dWorks at once but hides tool 0's particles only after a second; the Stop coroutines
	/// are started by name, so StopCoroutineForParticle can cancel them by the same name.
	/// </summary>
	IEnumerator Stop1stParticle(){
		dentistDevices[0].GetComponent<Animator>().SetBool("dWorks", false);
		yield return new WaitForSeconds (1f);
		particlesForDevices [0].gameObject.SetActive (false);
	}

	IEnumerator Stop2ndParticle(){
		yield return new WaitForSeconds (1f);
		particlesForDevices[1].gameObject.SetActive (false);
	}

	IEnumerator Stop3rdParticle(){
		yield return new WaitForSeconds (1f);
		particlesForDevices[2].gameObject.SetActive (false);
	}

	IEnumerator Stop4thParticle(){
		yield return new WaitForSeconds (1f);
		particlesForDevices[3].gameObject.SetActive (false);
	}

	private void StopCoroutineForParticle(int index){
		switch (index) {
		case 0:
			StopCoroutine("Stop1stParticle");
			break;
		case 1:
			StopCoroutine("Stop2ndParticle");
			break;
		case 2:
			StopCoroutine("Stop3rdParticle");
			break;
		case 3:
			StopCoroutine("Stop4thParticle");
			break;
		default:
			break;
		}
	}

	private void StartCoroutineForParticle(int index){
		switch (index) {
		case 0:
			StartCoroutine("Stop1stParticle");
			break;
		case 1:
			StartCoroutine("Stop2ndParticle");
			break;
		case 2:
			StartCoroutine("Stop3rdParticle");
			break;
		case 3:
			StartCoroutine("Stop4thParticle");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Progress is saved all-or-nothing: if any of the four tool keys is still 0, all four are
	/// reset to 0 before the background loop 54 stops and Loader is activated.
	/// </summary>
	private void XButtonClicked(){
		//ako nisu svi otkljucani salji ih kao neaktivne
		if (PlayerPrefs.GetInt ("activateBrushHand", 0) == 0 || PlayerPrefs.GetInt ("activateGreenThingHand", 0) == 0 || PlayerPrefs.GetInt ("activateDrillHand", 0) == 0 || PlayerPrefs.GetInt ("activateSuctionHand", 0) == 0) {
			PlayerPrefs.SetInt ("activateBrushHand", 0);
			PlayerPrefs.SetInt ("activateGreenThingHand", 0);
			PlayerPrefs.SetInt ("activateDrillHand", 0);
			PlayerPrefs.SetInt ("activateSuctionHand", 0);
		}

		SoundController.sc.StopLoopSound (54);
		Loader.SetActive (true);
	}

	private void ReturnDeviceToPositionAndRotation(int deviceIndex){
	}

	/// <summary>
	/// Handles one input branch per frame: a press picks a target, a release ends the drag and
	/// rechecks progress, and otherwise a held tool follows the pointer.
	/// </summary>
	private void Update(){
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(Comunication.Chartboost){//iskoci sa koristenjem Chartboost-a
				GameObject.Find ("Comunication").SendMessage ("SkloniChartboost");
			}
			else{
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
				XButtonClicked();
			}
		}

		if(Input.GetMouseButtonDown(0)){
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){
				Debug.Log("kliknuto dole na : " + hit.transform.gameObject.name);
				if(hit.transform == xButton){
					tempTransform = xButton;
				}

				// A press on a tool deselects all others and starts it at once, unlike the x
				// button, which waits for the release.
				for(int i = 0; i < dentistDevices.Length; i ++){
					if(hit.transform == dentistDevices[i].transform){
						tempTransform = dentistDevices[i].transform;
						//ukine sve prethodno medjuselektovane aparate
						for(int a = 0; a < selectedDevice.Length; a ++){
							selectedDevice [a] = false;
						}
						dentistMouseDown = true;
						StartDevice(i);
					}
				}
			}
		}
		else if(Input.GetMouseButtonUp(0)){
			// Every release clears every tool slot and calls EndFix once (at i == 0), whether or
			// not a tool was held.
			dentistMouseDown = false;
			for(int i = 0; i < selectedDevice.Length; i ++){
				if(selectedDevice[i]){
					SetToStartPosDevices();
				}
				selectedDevice[i] = false;
				if(i == 0){
					EndFix();
				}
			}

			// CheckFinish runs before PlayIdleAnim: when it starts the celebration, PlayAnimCor
			// sets tempIndex to 9 before its first yield, so PlayIdleAnim then leaves it running.
			CheckFinish();
			PlayIdleAnim();


			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){
				Debug.Log("kliknuto na : " + hit.transform.gameObject.name);
				
				if(hit.transform == tempTransform){
					if(hit.transform == xButton){
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
				}

			}
			CheckActiveHands();
		}
		else if(dentistMouseDown){
			for(int i = 0; i < selectedDevice.Length; i ++){        
				if(selectedDevice[i]){
					dentistDevices[i].transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,49));

					// Hysteresis: past x = -1 the tool counts as coming from the left and aims at
					// x = 1; past x = 1 it switches back and aims at x = -1.
					if(dentistDevices[i].transform.position.x < limitX2 && !fromLeft){
						fromLeft = true;
						limitX = limitX1;
					}
					if(dentistDevices[i].transform.position.x > limitX1 && fromLeft){
						fromLeft = false;
						limitX = limitX2;
					}
					//dodavanje ugla
					rotacija.z = 57.3f * Mathf.Atan2((4f - dentistDevices[i].transform.position.y),
						(limitX - dentistDevices[i].transform.position.x))
						+ ugaoparametar;
					// The angle points from the tool toward (limitX, 4), converted at 57.3 degrees
					// per radian, plus -90. For example, a tool at (-2, 0) after the left switch
					// gives atan2(4, 3) ≈ 53.1°, so z ≈ -36.9°.
					dentistDevices[i].transform.rotation = Quaternion.AngleAxis(rotacija.z, Vector3.forward);

					if(fromLeft){
						if(dentistDevices[i].transform.rotation.eulerAngles.y == 0f){
							dentistDevices[i].transform.Rotate(0f,180f,0f);
						}
					}

					if(i == 0){//particles
						particlesForDevices[i].GetComponent<ParticleSystem>().Emit(Random.Range(0, 2));
					}
					else if(i == 2){
						// Tool 2 spawns foam on about one frame in ten (rand is 0 out of 0 to 9)
						// at its child 2, scaled between 1.6 and 2 and kept under foamParent.
						int rand = Random.Range(0, 10);
						if(rand == 0){
							GameObject temp = Instantiate(foam, dentistDevices[i].transform.GetChild(2).position, dentistDevices[i].transform.rotation) as GameObject;
							float randomScale = Random.Range(1.6f, 2f);
							temp.transform.localScale = new Vector3(randomScale, randomScale, 1);
							temp.transform.parent = foamParent;
							temp.SetActive(true);
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Each call counts one hit, and the seventh (i1 &gt; 6) completes the tool, shows waterdrops
	/// and blocks animation 5 before progress is saved; Finished2, Finished3 and Finished4 complete
	/// on their sixth, first and ninth calls.
	/// </summary>
	public void Finished1(){//bici
		if(!finish1){
			i1 ++;
			if(i1 > 6){
				Debug.Log ("Finished 1");
				finish1 = true;
				waterdrops.SetActive(true);
				
				fixAnimAllowed = false;
				
				CheckFinish();
			}
		}
	}

	public void Finished2(){//zelena
		if(!finish2){
			i2 ++;
			if(i2 > 5){
				Debug.Log ("Finished 2");
				finish2 = true;
				
				CheckFinish();
			}
		}
	}

	public void Finished3(){//cetka
		if(!finish3){
			Debug.Log ("Finished 3");
			finish3 = true;
			
			CheckFinish();
		}
	}

	public void Finished4(){//usisivac
		if(!finish4){
			i4 ++;
			if(i4 > 8){
				Debug.Log ("Finished 4");
				finish4 = true;
				
				CheckFinish();
			}
		}
	}

	void OnDisable(){
	}

	/// <summary>
	/// Called repeatedly, it writes the key of every finished tool each time: tool 1 maps to
	/// activateDrillHand, 2 to activateGreenThingHand, 3 to activateBrushHand and 4 to
	/// activateSuctionHand.
	/// </summary>
	private void CheckFinish(){
		if(finish1){
			PlayerPrefs.SetInt("activateDrillHand", 1);
		}
		if(finish2){
			PlayerPrefs.SetInt("activateGreenThingHand", 1);
		}
		if(finish3){
			PlayerPrefs.SetInt("activateBrushHand", 1);
		}
		if(finish4){
			PlayerPrefs.SetInt("activateSuctionHand", 1);
		}
		// With all four done, the celebration plays once, and ConstSet.isSick is cleared and
		// EnergyHealth set to 100 on this and every later call.
		if(finish1 && finish2 && finish3 && finish4){
			Debug.Log ("FINISHEEEEEED");
			
			if(!hoorayPlayed){
				hoorayPlayed = true;
				PlayAnim(9);
			}
			
			ConstSet.isSick = false;
			PlayerPrefs.SetInt("EnergyHealth",100);
		}
	}

	private void PlayAnim(int index){
		if(index == 5 && !fixAnimAllowed){
			return;
		}
		if(index == 9){
			wait1secforjump = true;
		}

		StopCoroutine ("PlayAnimCor");
		StartCoroutine ("PlayAnimCor", index);
	}

	/// <summary>
	/// Skipped while tempIndex is 9, so the celebration is not cut short; PlayAnimCor(0) itself
	/// does nothing if 0 is already current.
	/// </summary>
	private void PlayIdleAnim(){
		if (tempIndex != 9) {
			StopCoroutine ("PlayAnimCor");
			StartCoroutine ("PlayAnimCor", 0);
		}
	}

	/// <summary>
	/// tempIndex is updated before any yield, so callers see the new id at once, and repeating the
	/// current id does nothing.
	/// </summary>
	IEnumerator PlayAnimCor(int index){
		if(index != tempIndex){
			tempIndex = index;

			if(wait1secforjump){
				yield return new WaitForSeconds(1.5f);
				wait1secforjump = false;
			}

			Debug.Log ("PlayAnimCor(int index) : " + index.ToString ());

			AvatarAnim.GetComponent<Animator>().SetInteger("idAnim", index);

			//tack tack
			if(index == 5){
				SoundController.sc.PlayLoopSound(1);
				yield return new WaitForSeconds(0.833f);
			}
			else if(index == 9){
				SoundController.sc.PlaySound(46);
				// After 2.5 s the celebration hands back to idle (0), which lets PlayIdleAnim act
				// again.
				yield return new WaitForSeconds(2.5f);
				tempIndex = 0;
				Debug.Log ("PlayAnimCor(int index) else if(index == 9) 0");
				AvatarAnim.GetComponent<Animator>().SetInteger("idAnim", 0);
			}
		}
	}

	/// <summary>
	/// Checks the animator's current idAnim so that a repeated call does not restart animation 5
	/// and its loop sound.
	/// </summary>
	public void Fixxx(){
		if(AvatarAnim.GetComponent<Animator>().GetInteger("idAnim") != 5){
			PlayAnim(5);
		}
	}

	/// <summary>
	/// After all four tools are done this returns early, so later releases do not cut off the
	/// celebration.
	/// </summary>
	public void EndFix(){
		if (finish1 && finish2 && finish3 && finish4) {
			return;
		}

		StopCoroutine ("PlayAnimCor");
		tempIndex = 0;
		Debug.Log("public void EndFix() 0");
		SoundController.sc.StopLoopSound(1);
		AvatarAnim.GetComponent<Animator>().SetInteger("idAnim", 0);
	}

	IEnumerator IdleAnim (){
		yield return new WaitForSeconds(0.2f);
		tempIndex = 0;
		Debug.Log ("public void IEnumerator IdleAnim() 0");
		AvatarAnim.GetComponent<Animator>().SetInteger("idAnim", 0);
	}

	/// <summary>
	/// Hides all hints, then shows only the hint for the first tool still unfinished, in the order
	/// brush, green thing, drill, suction; if all are done, Tut stays hidden.
	/// </summary>
	private void CheckActiveHands(){
		TurnOffHands ();

		if (PlayerPrefs.GetInt ("activateBrushHand", 0) > 0) {
			activateBrushHand = false;
		}
		if (PlayerPrefs.GetInt ("activateGreenThingHand", 0) > 0) {
			activateGreenThingHand = false;
		}
		if (PlayerPrefs.GetInt ("activateDrillHand", 0) > 0 ){
			activateDrillHand = false;
		}
		if (PlayerPrefs.GetInt ("activateSuctionHand", 0) > 0 ){
			activateSuctionHand = false;
		}

		if(activateBrushHand){
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateGreenThingHand){
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateDrillHand){
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateSuctionHand){
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Picks the hint the same way and also replays earlier completions: Finished3 completes on its
	/// first call, while the single Finished2 and Finished1 calls here each add only one to their
	/// counters.
	/// </summary>
	private void CheckActiveHandsStarts(){
		TurnOffHands ();
		
		if (PlayerPrefs.GetInt ("activateBrushHand", 0) > 0) {
			activateBrushHand = false;
		}
		if (PlayerPrefs.GetInt ("activateGreenThingHand", 0) > 0) {
			activateGreenThingHand = false;
		}
		if (PlayerPrefs.GetInt ("activateDrillHand", 0) > 0 ){
			activateDrillHand = false;
		}
		if (PlayerPrefs.GetInt ("activateSuctionHand", 0) > 0 ){
			activateSuctionHand = false;
		}
		
		if(activateBrushHand){
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateGreenThingHand){
			Finished3();
			BodyColor.GetComponent<DCaries>().Fixed3();
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateDrillHand){
			Finished3();
			BodyColor.GetComponent<DCaries>().Fixed3();
			Finished2 ();
			for(int i = 0; i < Scaleeeee.childCount; i ++){
				Scaleeeee.GetChild(i).GetComponent<DCaries>().Fixed2();
			}
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		}
		else if(activateSuctionHand){
			Finished3();
			BodyColor.GetComponent<DCaries>().Fixed3();
			Finished2 ();
			for(int i = 0; i < Scaleeeee.childCount; i ++){
				Scaleeeee.GetChild(i).GetComponent<DCaries>().Fixed2();
			}
			Finished1 ();
			for(int i = 0; i < Cariessss.childCount; i ++){
				Cariessss.GetChild(i).GetComponent<DCaries>().Fixed1();
			}
			Tut.SetActive(true);
			Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
			Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
		}
	}

	private void TurnOffHands(){
		Tut.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
		Tut.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
		Tut.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
		Tut.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
		Tut.SetActive(false);
	}
}
