/*
 * Runs a two-minute brushing session each time the room object is enabled: OnEnable resets the
 * countdown to 120, raises the ConstSet return flags and starts a delayed sound. Update polls
 * Escape and the close button, spawns foam every other frame while brushing, and ticks once a
 * second. The first tick leaves the brush idle, the next starts brushing, and reaching zero stops
 * it and pays coins. ScrubExit calls ScrubFinished when an animator state ends.
 */
using UnityEngine;
using System.Collections;

public class SpecialRoomController : MonoBehaviour {

	public GameObject Loader;
	public GameObject foam;
	public Transform foamParent;
	private bool teethbrushing=false;
	public Transform xButton;
	private Transform tempTransform;
	public TextMesh timerText;
	private bool timerOn;
	/// <summary>
	/// Time.time at which the next one-second tick is due; starting at 0 makes the first Update
	/// tick at once.
	/// </summary>
	private float vreme;
	public Animator brushAnim;
	public Animator mainAnim;
	public Animator characterAnim;
	public Transform ToothBody;
	public GameObject Zvezdice;
	private int brush=0;
	public Transform ControlCoins;
	public Transform SecondsHand;
	public Transform Clock;
	private int seconds = 120;
	private bool coroutineOn=false;
	void Start(){
		
	}
	private void XButtonClicked(){
		SoundController.sc.StopLoopSound (60);
		SoundController.sc.StopLoopSound (59);

		Loader.SetActive (true);
	}
	void OnEnable(){
		
		StopCoroutine ("Music");
		StartCoroutine ("Music");

		seconds = 120;
		coroutineOn = false;
		timerOn = true;
		ConstSet.fromBrushingRoom=true;
		ConstSet.fromBrushingRoomForControlFlow=true;
	}
	private IEnumerator Music(){
		yield return new WaitForSeconds (0.2f);
		SoundController.sc.PlaySound (59);
	}
	/// <summary>
	/// Spawns five Zvezdice copies at the controller's position 0.15 s apart and adds 2 coins after
	/// each wait, giving 10 coins over 0.75 s.
	/// </summary>
	private IEnumerator ZvezdiceEnum(){
		int i = 0;
		while (i < 5) {
			GameObject zvezdice = Instantiate (Zvezdice) as GameObject;
			zvezdice.transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z);
			yield return new WaitForSeconds (0.15f);
			ControlCoins.GetComponent<CoinsController> ().IncreaseCoins (2);
			i++;
		};
	}
	void Update(){
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if(Comunication.Chartboost){
				GameObject.Find ("Comunication").SendMessage ("SkloniChartboost");
			}else{
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
				XButtonClicked ();
			}
		} 

		// A close-button tap counts only if press and release both hit it: the press stores the
		// hit in tempTransform and the release compares against it. Physics.Raycast needs a 3D
		// collider on the button.
		if (Input.GetMouseButtonDown (0)) {
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				Debug.Log ("kliknuto dole na : "+hit.transform.gameObject.name);
				if(hit.transform==xButton){
					tempTransform=xButton;	
				}
			} 
		} else if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				Debug.Log ("kliknuto na : " + hit.transform.gameObject.name);
				if (hit.transform == tempTransform) {
					if (hit.transform == xButton) {
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						XButtonClicked ();
					} 
				}
			}
		}
		// brush flips between 0 and 1 each frame, so foam spawns on every second frame at the
		// brush's third child, scaled randomly between 1.6 and 2.
		if(teethbrushing){
			if(brush==0){
				GameObject tempFoam = Instantiate (foam, brushAnim.transform.GetChild(2).position, Quaternion.identity)as GameObject;
				float randomFloat = UnityEngine.Random.Range (1.6f, 2f);
				tempFoam.transform.localScale = new Vector3 (randomFloat,randomFloat,1);
				tempFoam.transform.parent = foamParent;
				tempFoam.SetActive (true);
			}
			if(brush==0){
				brush=1;
			}else if(brush==1){
				brush=0;
			}
		}
		if (timerOn && vreme<Time.time) {
			vreme = Time.time + 1f;
			// Only the first tick, while seconds is still 120, keeps the brush off. The next tick
			// turns on brushing and the body colour fade once.
			if(seconds>119){
				brushAnim.enabled = false;
				characterAnim.SetInteger ("idAnim", 0);
			}else if (seconds < 1) {
				// This branch repeats every second after zero because timerOn stays true.
				// coroutineOn keeps the sounds and payout to a single run per session, and OnEnable
				// resets it.
				if (!coroutineOn) {
					SoundController.sc.StopLoopSound (60);
					coroutineOn = true;
					SoundController.sc.PlaySound (46);
					characterAnim.SetInteger ("idAnim", 5);
					StopCoroutine ("Animm");
					StartCoroutine ("Animm");
					StopCoroutine ("ZvezdiceEnum");
					StartCoroutine ("ZvezdiceEnum");
				}
				brushAnim.enabled = false;
				teethbrushing = false;
				mainAnim.SetBool ("param", true);
				Clock.GetComponent<Animator> ().enabled = false;
				Clock.GetChild(0).transform.localScale = new Vector3 (1, 1, 1);
				Clock.GetChild(0).transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
				Clock.GetChild(0).transform.localPosition = new Vector3 (0, 0, 0);
			}else{
				if(!brushAnim.enabled) {
					teethbrushing = true;
					brushAnim.enabled = true;
					SoundController.sc.PlaySound (60);
					ToothBody.GetComponent<BrushRoomBodyColor> ().Fix ();
				}
			}
			// Shows the value before the decrement, so 65 becomes 1:05 and the first tick shows
			// 2:00.
			int minute = seconds/60;
			int seconds2 = seconds%60;
			if (seconds2<10) {
				timerText.text=minute.ToString()+":0"+seconds2.ToString();
			} else {
				timerText.text=minute.ToString()+":"+seconds2.ToString();
			}
			if(seconds>0){
				seconds--;
			}
			// Turns the hand 12 degrees per elapsed second, so 30 seconds make a full turn. After
			// the first tick seconds is 119, giving -12 degrees.
			SecondsHand.transform.localRotation = Quaternion.Euler (0, 0, -12 * (120 - seconds));
		}
	}

	public void ScrubFinished(){
		Debug.Log ("*******************************");
		Debug.Log ("ScrubFinished");
		mainAnim.enabled = false;
	}

	/// <summary>
	/// After the reward starts, plays sound 46 again at 2.5 s and switches the character to idAnim
	/// 10 about 4.9 s in.
	/// </summary>
	private IEnumerator Animm(){
		yield return new WaitForSeconds(2.5f);
		SoundController.sc.PlaySound (46);

		yield return new WaitForSeconds (2.4f);
		characterAnim.SetInteger ("idAnim", 10);
	}
}
