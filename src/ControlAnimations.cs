/*
 * Drives a character Animator through one integer parameter, using inspector-set entries that give
 * each request index its Animator value, length, sound and click-blocking flag. Click and
 * game-event methods cancel the pending "Wait" coroutine and call PlayAnimBre, which toggles
 * mini-game objects and starts PlayAnim, then PlayRealAnim. PlayRealAnim writes the parameter and
 * sets the static forbidClick. It can also schedule Wait, which later calls PlayIdle, and a
 * delayed sound. PlayIdle picks the next idle from the ConstSet state flags, using per-state
 * counters to rotate variants and sometimes show bubble or listening objects. Coroutines are
 * started and stopped by string, so those strings must match the method names.
 */
using UnityEngine;
using System.Collections;

public class ControlAnimations : MonoBehaviour 
{
	/// <summary>
	/// One entry per request index; the position in animArray is the number passed to PlayAnimBre,
	/// while animIndex is what reaches the Animator.
	/// </summary>
	[System.Serializable]
	public class Animacija
	{
		public string name;
		public int animIndex;
		/// <summary>
		/// Seconds Wait sleeps before returning to idle; used only when comesIntoIdle is set.
		/// </summary>
		public float animLength;

		public bool gotSound;
		public int soundIndex;
		/// <summary>
		/// Delay in seconds before soundIndex is played; copied into latencyS when the animation
		/// starts.
		/// </summary>
		public float soundLatency;

		/// <summary>
		/// When the same index is requested twice in a row, PlayAnim first sets a neutral value so
		/// the Animator sees a change and restarts the state.
		/// </summary>
		public bool multipleTimesAnim = true;
		/// <summary>
		/// Copied into the static forbidClick; the click handlers ignore input until Wait clears it
		/// after animLength.
		/// </summary>
		public bool forbidClick = true;
		public bool comesIntoIdle = true;
	}
	
	/// <summary>
	/// Must hold an entry for every index passed to PlayAnimBre (up to 71 here); PlayAnimBre also
	/// rewrites entry 26 directly.
	/// </summary>
	public Animacija[] animArray;

	public Animator avatarAnimator;
	/// <summary>
	/// Name of the integer parameter in the Animator controller; it must match there, or SetInteger
	/// changes nothing.
	/// </summary>
	string animatorVarName = "BrojAnimacije";

	/// <summary>
	/// Stops PlayIdle from showing listeningObj; PlayIdle clears it at its end, so a block set
	/// before an idle call lasts for that call only.
	/// </summary>
	bool blockListening;

	/// <summary>
	/// Alternates the third-head-click animation between requests 2 and 3.
	/// </summary>
	bool prvaPadaUNesvest=true;

	/// <summary>
	/// The idle counters below drive the variant and bubble rotations in PlayIdle; most action
	/// methods reset standardIdleNo to 0.
	/// </summary>
	int standardIdleNo;
	int pissIdleNo;
	//Flags idle no->
	int hungryIdleNo;
	int tiredIdleNo;
	int dirtyIdleNo;
	int listeningIdleNo;

	/// <summary>
	/// Request index last passed to PlayRealAnim; starts at 0 and is checked by PlayAnim,
	/// WaitAndSplash and BolestanJeNece.
	/// </summary>
	int activeAnimIndex;
	int dirtyIdleNoiZubi;

	public static bool promenioNestoUSobi=false;

	public GameObject thermoMGame;
	/// <summary>
	/// Static, so other scripts can read it without a reference; it stays set across scene loads
	/// until Start clears it.
	/// </summary>
	public static  bool forbidClick;
	public ParticleSystem splash1;
	public ParticleSystem splash2;
	/// <summary>
	/// Set just before PlaySoundWithLatency starts; the coroutine reads it before its first yield.
	/// </summary>
	float latencyS;
	public GameObject listeningObj;

	public GameObject egg1;
	public GameObject egg2;
	public GameObject cake1;
	public GameObject cake2;

	int sickIdleNo;

	public GameObject[] bubbles;
	public GameObject[] bubblesRest;
	/// <summary>
	/// Set when a bubble is shown so the same PlayIdle call does not also show listeningObj; it is
	/// reset after each check.
	/// </summary>
	bool bubbleOn=false;

	/// <summary>
	/// Head clicks in the current run; VratiBrojUdarca zeroes it 5 s after the last ordinary hit.
	/// </summary>
	int brojUdaracaGlava=0;

	public GameObject kuhinjaSoba;
	public GameObject spavacaSoba;

	/// <summary>
	/// Time.time when tickling began, compared in ZavrshioGolicanje.
	/// </summary>
	float vremeMazenja;

	public GameObject platoGame;
	public GameObject carrotGame;

	void Start()
	{

		forbidClick = false;
	}



	/// <summary>
	/// Checks activeAnimIndex after the delay so the splash fires only if request 42 is still the
	/// current one.
	/// </summary>
	IEnumerator  WaitAndSplash()
	{
		yield return new WaitForSeconds(1.5f);
		if(activeAnimIndex == 42)
		{
			splash1.Emit(50);
			yield return new WaitForSeconds(0.5f);
			splash2.Emit(150);
		}
	}


	/// <summary>
	/// Request 68 is the only one that leaves platoGame and carrotGame active, and 34 the only one
	/// that shows or keeps thermoMGame.
	/// </summary>
	public void PlayAnimBre(int anim)
	{
		if(anim != 68)
		{
			platoGame.SetActive(false);
			carrotGame.SetActive(false);
		}
		
		
		
		if(anim == 26) 
		{
			// Overrides the inspector values for entry 26 on every such request.
			animArray[26].soundLatency = 0.3f; animArray[26].animLength = 4f;
		}

		if(thermoMGame.activeInHierarchy && anim != 34)
		{
			thermoMGame.SetActive(false);
		}

		if(thermoMGame.activeInHierarchy == false && anim == 34)
		{
			thermoMGame.SetActive(true);
		}
		Debug.Log("Pustam animaciju  "+anim);
		// PlayAnim runs as a coroutine because it may pause a frame or 0.1 s before setting the
		// new value.
		StartCoroutine("PlayAnim", anim);
		
	}

	/// <summary>
	/// Example: request 1 while 1 is active and flagged multipleTimesAnim sets the parameter to 1,
	/// then 0 (or 73 in the bedroom), then 1 again a frame later.
	/// </summary>
	IEnumerator PlayAnim(int anim)
	{
		if(anim == activeAnimIndex)
		{
			
			if(animArray[activeAnimIndex].multipleTimesAnim)
			{
				if(ConstSet.isInBedroom)
				{
					//krece u spavacu da se okrece
					avatarAnimator.SetInteger(animatorVarName, 73);
				}
				else
				{
					//prelazi u praznu da se resetuje
					avatarAnimator.SetInteger(animatorVarName, 0);
				}
				// WaitForSeconds always lasts at least one frame, which is enough for the Animator
				// to register the neutral value.
				yield return new WaitForSeconds(0.001f);
			}
		}

		else if(anim == 20 || anim == 21 || anim == 34)
		{
			// Switching to 20, 21 or 34 from 14, 13, 12, 4 or 10 sends the Animator through 0 for
			// 0.1 s first.
			if(activeAnimIndex == 14 || activeAnimIndex == 13 || activeAnimIndex == 12 || activeAnimIndex == 4 || activeAnimIndex == 10)
			{
				avatarAnimator.SetInteger(animatorVarName, 0);
				yield return new WaitForSeconds(0.1f);
			}


		}



		// Updated only after the waits, so during the pause activeAnimIndex still holds the old
		// request.
		activeAnimIndex = anim;
		PlayRealAnim(anim);

	}

	void PlayRealAnim(int anim)
	{
		forbidClick = animArray[anim].forbidClick;
		Debug.Log("pusta animaciju: " + forbidClick);
		avatarAnimator.SetInteger(animatorVarName, animArray[anim].animIndex);

		if(animArray[anim].comesIntoIdle) 
		{
			Debug.Log("animacija "+ anim + " zove cekaj");
			// Restarting Wait keeps a single countdown to idle, timed by the newest animation.
			StopCoroutine("Wait");
			StartCoroutine("Wait", animArray[anim].animLength);
		}

		// Any pending delayed sound is cancelled even when the new entry has no sound.
		StopCoroutine("PlaySoundWithLatency");
		if(animArray[anim].gotSound) 
		{
			latencyS = animArray[anim].soundLatency;
			StartCoroutine("PlaySoundWithLatency", animArray[anim].soundIndex);
		}
	}

	public void ListeningOff()
	{
		listeningObj.SetActive(false);
	}

	public void BlockListeningCauseOfSound(){

		blockListening = true;

	}

	/// <summary>
	/// A nonzero arg stops Wait again 0.05 s later, catching a Wait started in that window;
	/// listening is unblocked after 0.2 s.
	/// </summary>
	public void StopWaiting(int arg)
	{
		blockListening = true;
		StopCoroutine("Wait");
		if(arg != 0)StartCoroutine("StopWaitingAnim");
		StartCoroutine("DeblockListening");
	}

	IEnumerator StopWaitingAnim()
	{
		yield return new WaitForSeconds(0.05f);
		StopCoroutine("Wait");
	}

	IEnumerator DeblockListening()
	{
		yield return new WaitForSeconds(0.2f);
		blockListening = false;

	}

	/// <summary>
	/// Through PlayAnimBre, PlayIdle may start another Wait if the chosen idle entry has
	/// comesIntoIdle, so idles keep cycling.
	/// </summary>
	IEnumerator Wait(float length)
	{
		Debug.Log("*********** ceka ******  "+ length);
		yield return new WaitForSeconds(length);
		forbidClick = false;
		PlayIdle("cekaj");
	}

	IEnumerator  PlaySoundWithLatency(int zvuk)
	{
		yield return new WaitForSeconds(latencyS);
		latencyS = 0;
		SoundController.sc.PlaySound(zvuk);
	}

	public void PlayComing()
	{
		ListeningOff();
		StopCoroutine("Wait");
		PlayAnimBre (51);
		standardIdleNo = 0;
	}

	/// <summary>
	/// Counters are reset after PlayIdle, discarding its increments; blockListening is set again
	/// after PlayIdle cleared it.
	/// </summary>
	public void ZavrshioGolicanjeIzLevelUp(){
		SoundController.sc.StopLoopSound(0);
		StopCoroutine("Wait");
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("MazenjeExtended1");

		PlayIdle("zavrsioGolicanje");

		listeningIdleNo = 0;
		hungryIdleNo = 0;
		pissIdleNo = 0;
		dirtyIdleNo = 0;
		dirtyIdleNoiZubi = 0;
		standardIdleNo = 0;
		tiredIdleNo = 0;
		blockListening = true;
	}

	public void PustiObicanIdle(){
		PlayAnimBre(0);		
	}

	public void UpaliCakeIliEgg(){
		// Values 0–49 show the eggs, 50–99 the cakes.
		int rnd = Random.Range(0,100);
		if(rnd < 50){
			cake1.SetActive(false);cake2.SetActive(false);egg1.SetActive(true);egg2.SetActive(true);
		}else{
			cake1.SetActive(false);cake2.SetActive(false);egg1.SetActive(false);egg2.SetActive(false);cake1.SetActive(true);cake2.SetActive(true);
		}
		
	}

	void IdleBedroomHappy(){

		PlayAnimBre(69);		
	}

	void IdleBedroomBorred()
	{
		PlayAnimBre(70);
	}

	IEnumerator BorredAnim()
	{
		yield return null;
	}

	public void BubblesOff()
	{
		for(int a = 0; a < bubbles.Length; a++){
			bubbles[a].SetActive(false);
		}
		for(int a = 0; a < bubblesRest.Length; a++){
			bubblesRest[a].SetActive(false);
		}
	}
	/// <summary>
	/// In full screen nothing is shown and bubbleOn stays false, so listening may still appear.
	/// </summary>
	void TurnOnBubbleBedroom(int bubbleIndex)
	{ if(!ConstSet.fullScreenActive){
			bubbles[bubbleIndex].SetActive(true);
			bubbleOn = true;
		}else{Debug.Log("------------UKLJUCEN JE FULL SCREEN PA NE PUSTA BUBBLES-------");}
	}	
	void TurnOnBubbleRest(int bubbleIndex)
	{  if(!ConstSet.fullScreenActive){
			bubblesRest[bubbleIndex].SetActive(true);
			bubbleOn = true;
			}else{Debug.Log("------------UKLJUCEN JE FULL SCREEN PA NE PUSTA BUBBLES-------");}

	}	
	/// <summary>
	/// whereFrom changes behaviour: some values reset counters, "gasenjeDijaloga" blocks listening,
	/// "izslushanje" and "everyPlayRecord" never enable it, and "promenaSobe" picks request 19 when
	/// no need flag is set.
	/// </summary>
	public void PlayIdle(string whereFrom){
		Debug.Log("TEST 1 zove idle iz: " + whereFrom);
		if(listeningObj != null){
			listeningObj.SetActive(false);
		}
		
		if(whereFrom == "PrekinuoTus" || whereFrom == "zavrsioMazenje" || whereFrom == "PratioGlavom"){
			//resetuj counter-e za idle ako je se promenila soba
			listeningIdleNo = 0;
			hungryIdleNo = 0;
			pissIdleNo = 0;
			dirtyIdleNo = 0;
			dirtyIdleNoiZubi = 0;
			standardIdleNo = 0;
			tiredIdleNo = 0;

		}else if(whereFrom == "gasenjeDijaloga"){
			//ako je zavrsio dijalog ali ne treba da slusa
			//da ne bi napravio konflikt animacija
			blockListening = true;
		}




		// Flags are checked in order (sick, piss, hungry, teeth, dirty, tired, bored), and the
		// first true one wins; each bubble shows on every third call of its state, e.g. counts 3
		// and 6.
		if(ConstSet.isInBedroom){

	//kontaktira se u spavacoj sobi pustaju se drkuge animacije==================================
			if(ConstSet.isSick){
				listeningObj.SetActive(false);
				Debug.Log("Bolestan je Idle spavaca");
				StopCoroutine("Wait");
				sickIdleNo++;
				if(sickIdleNo%3 == 0){
					Debug.Log("bubble bolestan");
					TurnOnBubbleBedroom(2);
				}
				IdleBedroomBorred();
			}else if(ConstSet.isGonnaPiss){
				listeningObj.SetActive(false);
				Debug.Log("piski mu se Idle spavaca");
				StopCoroutine("Wait");
				pissIdleNo++;
				if(pissIdleNo%3 == 0){
					Debug.Log("bubble piski mu se");
					TurnOnBubbleBedroom(3);
				}
				IdleBedroomBorred();
			}else if(ConstSet.isHungry){
				listeningObj.SetActive(false);
				Debug.Log("gladan je Idle spavaca");
				StopCoroutine("Wait");
				hungryIdleNo++;
				if(hungryIdleNo%3 == 0){
					Debug.Log("bubble gladan je");
					TurnOnBubbleBedroom(0);
				}
				IdleBedroomBorred();
			}else if(ConstSet.areDirtyTeeth){
				listeningObj.SetActive(false);
				Debug.Log("prljavi zubi Idle spavaca");
				StopCoroutine("Wait");
				dirtyIdleNoiZubi++;
				if(dirtyIdleNoiZubi%3 == 0){
					Debug.Log("bubble prljavi zubi");
					TurnOnBubbleBedroom(4);
				}
				IdleBedroomBorred();
			}else if(ConstSet.isDirty){
				listeningObj.SetActive(false);
				Debug.Log("prljav je Idle spavaca");
				StopCoroutine("Wait");
				dirtyIdleNo++;
				if(dirtyIdleNo%3 == 0){
					Debug.Log("bubble prljav je");
					TurnOnBubbleBedroom(1);
				}
				IdleBedroomBorred();
			}else if(ConstSet.isTired){
				listeningObj.SetActive(false);
				Debug.Log("umoran je Idle spavaca");
				StopCoroutine("Wait");
				IdleBedroomBorred();
			}else if(ConstSet.isBored){
				listeningObj.SetActive(false);
				Debug.Log("smoren je Idle spavaca");
				StopCoroutine("Wait");
				standardIdleNo++;
				if(standardIdleNo%3 == 0){
					Debug.Log("bubble Smoren");
					TurnOnBubbleBedroom(5);		
				}	
				IdleBedroomBorred();
			}else{
				//ostali radosni
				IdleBedroomHappy();
			}
			
			
			// Bedroom listening shows on even counts only, and not when a bubble was just shown.
			listeningIdleNo++;
			if(listeningIdleNo%2 == 0 && !ConstSet.isSleeping && !blockListening && !bubbleOn && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);	
			//ukljuci ako treba da bude aktivno slusanje...	
			
			bubbleOn = false;





	//kontaktira se ne u spavacoj sobi pustaju se drkuge animacije==================================			
		}else{




		// Count 3, 6, 9… plays 33; otherwise 34, with a bubble on multiples of 4 that are not
		// multiples of 3 (4, 8, but 12 plays 33).
		if(ConstSet.isSick){
			listeningObj.SetActive(false);
			Debug.Log("Bolestan je Idle ");
			StopCoroutine("Wait");
			listeningIdleNo ++;
			sickIdleNo++;
			if(sickIdleNo%3 == 0){
				Debug.Log("pusta ext idle bolestan");
				PlayAnimBre(33);
			}else{
				if(sickIdleNo%4 == 0){
					//Da se bubbla svaki cetvrti put 
					TurnOnBubbleRest(2);
				}
				
				PlayAnimBre(34);
				if(listeningIdleNo%2 == 0 && !ConstSet.isSleeping && !blockListening && !bubbleOn && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);	
				//ukljuci ako treba da bude aktivno slusanje...	
				
				bubbleOn = false;
				}
		

		}else
		if(ConstSet.isGonnaPiss){
			listeningObj.SetActive(false);
			StopCoroutine("Wait");
			// Outside the bedroom the piss state always plays 26 with no counter.
			PlayAnimBre(26);	
		}else 
		if(ConstSet.isHungry){
		listeningObj.SetActive(false);
		// From 0 the sequence is 23, 23, 24 with bubble, 23, 25; count 4 resets to 0 and the
		// increment makes it 1, so it repeats every four calls.
		if(hungryIdleNo == 2){
			StopCoroutine("Wait");
			PlayAnimBre(24);
			TurnOnBubbleRest(0);
			listeningObj.SetActive(false);
		}else if(hungryIdleNo == 4){
			hungryIdleNo = 0;
			StopCoroutine("Wait");
			PlayAnimBre(25);

			listeningObj.SetActive(false);//da se ne bi aktivirao na kraju
		}else{
			StopCoroutine("Wait");
			PlayAnimBre(23);						
		}
		hungryIdleNo++;
		Debug.Log("zove idle gladan "+hungryIdleNo);
		}else
		if(ConstSet.areDirtyTeeth){
			listeningObj.SetActive(false);
			Debug.Log("zove idle prljavi zubi "+dirtyIdleNoiZubi);
			// First pass plays 0 three times, then 48 with a bubble; the count resets to 0 and is
			// incremented to 1, so later passes play 0 twice before 48.
			if(dirtyIdleNoiZubi == 3){
				StopCoroutine("Wait");
				PlayAnimBre(48);
				dirtyIdleNoiZubi = 0;		
				TurnOnBubbleRest(4);
			}else{
				StopCoroutine("Wait");
				PlayAnimBre(0);	
				if(!ConstSet.isSleeping && !blockListening && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);		//ukljuci ako treba da bude aktivno slusanje...	
			}
			dirtyIdleNoiZubi ++;			
		}else
		if(ConstSet.isDirty){
			listeningObj.SetActive(false);
			Debug.Log("zove idle prljav "+dirtyIdleNo);
			// Same rotation as the teeth branch, with 35 and bubble 1.
			if(dirtyIdleNo == 3){
				StopCoroutine("Wait");
				PlayAnimBre(35);
				dirtyIdleNo = 0;		
				TurnOnBubbleRest(1);	
			}else{
				StopCoroutine("Wait");
				PlayAnimBre(0);	
				if(!ConstSet.isSleeping && !blockListening && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);		//ukljuci ako treba da bude aktivno slusanje...	
			}
			dirtyIdleNo ++;	
		}else
		if(ConstSet.isTired){
			listeningObj.SetActive(false);
			Debug.Log("zove idle umoran "+tiredIdleNo);
				// Plays 21, 21, 22 at first; after the reset and increment the count alternates 1,
				// 2, giving 21, 22, 21, 22.
				if(tiredIdleNo == 2){
					StopCoroutine("Wait");
					PlayAnimBre(22);
					Debug.Log("zove idle umoran 1");
					tiredIdleNo = 0;
				}else{
					StopCoroutine("Wait");
					PlayAnimBre(21);
					Debug.Log("zove idle umoran 2");
					if(!ConstSet.isSleeping && !blockListening && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);	//ukljuci ako treba da bude aktivno slusanje...	
				}
			tiredIdleNo++;	
		}else
		if(ConstSet.isBored){
			listeningObj.SetActive(false);
			Debug.Log("zove idle smoren "+listeningIdleNo);
			StopCoroutine("Wait");
			PlayAnimBre(20);
			standardIdleNo++;
			if(standardIdleNo%3 == 0){
				Debug.Log("bubble Smoren");
				TurnOnBubbleRest(5);		
			}
			listeningIdleNo++;
			if(listeningIdleNo%2 == 0 && !ConstSet.isSleeping && !blockListening && !bubbleOn && whereFrom != "izslushanje" && whereFrom != "everyPlayRecord" && !Comunication.blockListeningVideo)listeningObj.SetActive(true);	
			//ukljuci ako treba da bude aktivno slusanje...	
			
			bubbleOn = false;
		}else if(whereFrom == "promenaSobe"){
			listeningObj.SetActive(false);
			Debug.Log("zove idle ako je energija puna pri promene sobe");
			StopCoroutine("Wait");
			PlayAnimBre(19);
		}else{
			listeningObj.SetActive(false);
			// Counts 0–4 play 0 and count 5 plays 18; reset plus increment gives 1, so later
			// passes play 18 every fifth call.
			if(standardIdleNo == 5){
				standardIdleNo = 0;
				StopCoroutine("Wait");
				PlayAnimBre(18);		
			}else{
				StopCoroutine("Wait");
				PlayAnimBre(0);	
				listeningIdleNo ++;
			}
			standardIdleNo ++;
			Debug.Log("zove idle obican "+standardIdleNo);
		}
		
		}
		// Runs on every path, ending any block set before this call.
		blockListening = false;
		
		
		
	}
			

	/// <summary>
	/// Leaves sickIdleNo untouched.
	/// </summary>
	void ResetIdleCounters(){
		listeningIdleNo = 0;
		hungryIdleNo = 0;
		pissIdleNo = 0;
		dirtyIdleNo = 0;
		dirtyIdleNoiZubi = 0;
		standardIdleNo = 0;
		tiredIdleNo = 0;
	}

	public void KlikNaGlavu()
	{

		// Counters are reset even when the click is then ignored.
		listeningObj.SetActive(false);
		ResetIdleCounters();
		if(forbidClick == false)
		{
			Debug.Log("KlikNaGlavu");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			CancelInvoke("VratiBrojUdarca");
			brojUdaracaGlava++;
			SoundController.sc.StopSounds();

			// The third head hit plays 2 or 3 in turn, but only while neither room object is
			// active.
			if(brojUdaracaGlava == 3  && !kuhinjaSoba.activeInHierarchy && !spavacaSoba.activeInHierarchy)
			{
				brojUdaracaGlava = 0;
				
				if(prvaPadaUNesvest){
					prvaPadaUNesvest = false;
					Debug.Log("pusti onesvesti se2");
					PlayAnimBre(2);
				}else{
					prvaPadaUNesvest = true;
					Debug.Log("pusti onesvesti se2");
					PlayAnimBre(3);
				}
			
			}
			else 
			{
				Debug.Log("pusti obican udarac");
				// CancelInvoke above restarts this 5 s window on each ordinary hit.
				Invoke("VratiBrojUdarca", 5f);
				PlayAnimBre(1);
			}

		}
		
	}

	void VratiBrojUdarca()
	{
	
		Debug.Log("vraca broj udaraca na 0");
		brojUdaracaGlava = 0;
	}

	/// <summary>
	/// Starts a loop: 16 now; 3 s later PustiMazenjeEx1 plays 15, and MazenjeExtended1 plays 16
	/// after 2.66 s and reschedules it 3.33 s later. It runs until ZavrshioGolicanje cancels both.
	/// </summary>
	public void PoceoGolicanje()
	{
		StopCoroutine("Wait");
		Debug.Log("PoceoGolicanje");
		PlayAnimBre(16);
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);

		Invoke("PustiMazenjeEx1", 3f);
		vremeMazenja = Time.time;
	}

	void PustiMazenjeEx1()
	{
		Debug.Log("Mazenje Extended");
		CancelInvoke("PustiMazenjeEx1");
		PlayAnimBre(15);	
		StartCoroutine("MazenjeExtended1");	

	}

	IEnumerator MazenjeExtended1()
	{
		yield return new WaitForSeconds(2.66f);
		PlayAnimBre(16);
		Invoke("PustiMazenjeEx1", 3.33f);
	}

	public void ZavrshioGolicanje()
	{
		SoundController.sc.StopLoopSound(0);
		StopCoroutine("Wait");
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("MazenjeExtended1");

		// Tickling longer than 8 s ends with request 17 instead of an idle.
		if(Time.time - vremeMazenja > 8){
			PlayAnimBre(17);
		}else{
			PlayIdle("zavrsioGolicanje");
		}
		

		// Reset after the idle call so its counter increments are dropped; blockListening is set
		// after PlayIdle cleared it.
		listeningIdleNo = 0;
		hungryIdleNo = 0;
		pissIdleNo = 0;
		dirtyIdleNo = 0;
		dirtyIdleNoiZubi = 0;
		standardIdleNo = 0;
		tiredIdleNo = 0;
		blockListening = true;

	}

	public void KlikNaStomak()
	{
		if(forbidClick == false)
		{
			Debug.Log("KlikNaStomak");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			PlayAnimBre(4);
		}
		
	}

	public  void KlikNaLevuRuku()
	{
		if(!forbidClick )
		{
			Debug.Log("KlikNaDesnuRuku");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			// The cake or egg objects are chosen before request 6 plays.
			UpaliCakeIliEgg();
			PlayAnimBre(6);
		}
		
	}

	public  void KlikNaDesnuRuku()
	{
		if(!forbidClick)
		{
			Debug.Log("KlikNaDesnuRuku");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			UpaliCakeIliEgg();
			PlayAnimBre(6);
		}
		
	}

	public void KlikNaUsi()
	{
		if(!forbidClick )
		{
			Debug.Log("KlikNaUsi");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			PlayAnimBre(14);
		}
		
	}

	public void KlikNaLevuNogu()
	{
		if(!forbidClick )
		{
		
			Debug.Log("KlikNaLevuNogu");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			PlayAnimBre(12);
		}

	}

	public void KlikNaDesnuNogu()
	{
		if(!forbidClick )
		{
			Debug.Log("KlikNaDesnuNogu");
			standardIdleNo = 0;
			StopCoroutine("Wait");
			PlayAnimBre(10);
		}

	}

	public void BolestanJeNece()
	{
		// Skipped while 71 is already active, so the animation is not restarted.
		if(activeAnimIndex != 71)
		{
			StopCoroutine("Wait");
			PlayAnimBre(71);
			standardIdleNo = 0;
		}
	
	}

	public void NeceViseDajede()
	{
		listeningObj.SetActive(false);
		Debug.Log("NeceViseDajede");
		StopCoroutine("Wait");
		// Values 0–49 play 36, 50–99 play 71.
		if(Random.Range(0,100) < 50)PlayAnimBre(36);//nece i lome se ruke
		else PlayAnimBre(71);//nece ali se plasi
		standardIdleNo = 0;



	}

	public void JedeKrace()
	{
		Debug.Log("JedeKrace");
		StopCoroutine("Wait");
		PlayAnimBre(38);
		standardIdleNo = 0;
		
	}

	IEnumerator Jedenje()
	{
		PlayAnimBre(0);
		yield return new WaitForSeconds(0.01f);
		PlayAnimBre(51);		
		standardIdleNo = 0;
	}

	public void Pisanje()
	{
		StopCoroutine("Wait");
		PlayAnimBre(29);
		standardIdleNo = 0;
	}

	public void OlaksaoSe()
	{
		StopCoroutine("Wait");
		PlayAnimBre(32);
		standardIdleNo = 0;
		
	}

	public void Kaki(){

		StopCoroutine("Wait");
		PlayAnimBre(39);
		standardIdleNo = 0;
	}

	public void KlikNaDesnuNoguDokKaki()
	{
		StopCoroutine("Wait");
		PlayAnimBre(30);
		standardIdleNo = 0;
	}

	public void KlikNaLevuNoguDokKaki()
	{
		StopCoroutine("Wait");
		PlayAnimBre(31);
		standardIdleNo = 0;
	}

	public void TrljaSapunom()
	{
		StopCoroutine("Wait");
		PlayAnimBre(40);
		standardIdleNo = 0;
	}

	public void TusiraSe()
	{
		StopCoroutine("Wait");
		PlayAnimBre(41);
		standardIdleNo = 0;
	}

	public void KadSeOkupa()
	{
		StopCoroutine("Wait");
		// Started first; PlayAnimBre makes 42 active long before the 1.5 s check.
		StartCoroutine("WaitAndSplash");
		PlayAnimBre(42);
		standardIdleNo = 0;

	}

	public void NaspavaoSe()
	{
		StopCoroutine("Wait");
		PlayAnimBre(43);
		standardIdleNo = 0;
	}

	public void NijeSeNaspavao()
	{
		StopCoroutine("Wait");
		PlayAnimBre(44);
		standardIdleNo = 0;
	}

	public void SpavaLoop()
	{
		StopCoroutine("Wait");
		PlayAnimBre(45);
		standardIdleNo = 0;
	}

	public void PripremaSpavanja()
	{
		StopCoroutine("Wait");
		PlayAnimBre(46);
		standardIdleNo = 0;
	}

	public void PrekidSpavanja()
	{
		SoundController.sc.StopLoopSound(0);
		StopCoroutine("Wait");
		PlayAnimBre(47);
		standardIdleNo = 0;
	}

	public void PKMIdle()
	{
		StopCoroutine("Wait");
		PlayAnimBre(55);
		standardIdleNo = 0;
	}

	public void PKMIzabraoPapir()
	{
		StopCoroutine("Wait");
		PlayAnimBre(57);
		standardIdleNo = 0;
	}

	public void PKMIzabraoKamen()
	{
		StopCoroutine("Wait");
		PlayAnimBre(56);
		standardIdleNo = 0;
	}

	public void PKMIzabraoMakaze()
	{
		StopCoroutine("Wait");
		PlayAnimBre(58);
		standardIdleNo = 0;
	}

	public void PKMIzgubio()
	{
		StopCoroutine("Wait");
		PlayAnimBre(61);
		standardIdleNo = 0;
	}

	public void PKMNereseno()
	{
		StopCoroutine("Wait");
		PlayAnimBre(60);
		standardIdleNo = 0;
	}

	public void PKMPobedio()
	{
		StopCoroutine("Wait");
		PlayAnimBre(59);
		standardIdleNo = 0;
	}

	public void LevelUpAnim()
	{
		listeningObj.SetActive(false);
		StopCoroutine("Wait");
		PlayAnimBre(62);
		standardIdleNo = 0;
		// Set after PlayAnimBre so the next idle call does not show listening.
		blockListening = true;
	}

	public void MenjaStajling()
	{
		listeningObj.SetActive(false);
		StopCoroutine("Wait");
		PlayAnimBre(63);
		standardIdleNo = 0;
	}

	public void PromenioOdecu()
	{
		listeningObj.SetActive(false);
		StopCoroutine("Wait");
		PlayAnimBre(64);
		standardIdleNo = 0;
	}

	public void PromenioDecorSoba()
	{
		listeningObj.SetActive(false);
		StopCoroutine("Wait");
		PlayAnimBre(65);
		standardIdleNo = 0;
	}

	/// <summary>
	/// Request 68 keeps the plate and carrot objects, which the coroutine turns on 0.1 s later.
	/// </summary>
	public void CarrotOn()
	{
		StopCoroutine("Wait");
		PlayAnimBre(68);
		blockListening = true;
		standardIdleNo = 0;

		StartCoroutine("CarrotOnCoroutine");
	}

	IEnumerator CarrotOnCoroutine()
	{
		yield  return new WaitForSeconds(0.1f);
		platoGame.SetActive(true);
		carrotGame.SetActive(true);
		// After 5.55 s it plays 4, which hides the plate and carrot through PlayAnimBre; nothing
		// stops this coroutine early.
		yield  return new WaitForSeconds(5.55f);
		PlayAnimBre(4);
	}

}
