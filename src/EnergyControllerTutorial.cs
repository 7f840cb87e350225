/*
 * Runs a scripted pet-care walkthrough as a chain of steps held in currentState. Each public event
 * handler moves to the next step only when currentState equals the step before it, and it shows or
 * hides the matching hand pointer and speech bubble. SetStateOfTutorial writes preset room
 * energies for some steps. Update compares those energies with cached copies, and on any change it
 * animates the matching bar, plays a growth wave when the value rose, and re-runs the Check
 * methods that set the shared ConstSet flags. Finishing or skipping writes PlayerPrefs keys and
 * then opens the reward screen, the naming screen or the loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inspector references must all be assigned. Hands needs at least eight entries and
/// speechMessages at least seven, because the step handlers index them directly.
/// </summary>
public class EnergyControllerTutorial : MonoBehaviour 
{
	/// <summary>
	/// The walkthrough's current step. In this class it changes only through SetStateOfTutorial,
	/// and every handler reads it before acting, so a call that arrives out of order does nothing.
	/// </summary>
	public StateOfTutorial currentState;
	private System.DateTime oldTime;
	private System.TimeSpan timeDiff;
	private System.DateTime nowTime;

	/// <summary>
	/// Expected to carry a ControlFlow component. RoomsOff is called on it both when the
	/// walkthrough completes for the first time and when it is skipped.
	/// </summary>
	public Transform ControlFlow;
	public GameObject fliesHolder;
	public GameObject livingRoomButton;
	public GameObject kitchenRoomButton;
	public GameObject bathRoomButton;
	public GameObject bedRoomButton;
	/// <summary>
	/// Indexed by step: EnableHands maps PetMePlease through TurnOnTheLight to indices 0 to 7.
	/// </summary>
	public GameObject[] Hands;
	/// <summary>
	/// Indices 0 to 6 are used, in step order from the petting request to the light-on prompt.
	/// </summary>
	public GameObject[] speechMessages;

	public GameObject tutorialRewardScreen;
	public GameObject loader;
	public GameObject nameYourPetScreen;




	public Transform DirtyHolder;
	public Transform IconAnimLiving;
	public Transform IconAnimKitchen;
	public Transform IconAnimBathroom;
	public Transform IconAnimBedroom;
	
	
	
	

	private int t_counterLiving = 0;
	private int t_counterKitchen = 0;
	private int t_counterBath = 0;
	private int t_counterBed = 0;
	private bool cleannessOrBathRoom = true; // true = cleanness, false = bathroom

	public LevelController lc;
	public Transform ControlCharacterPositionAndScale;

	public Transform BarLiving;
	public Transform BarKitchen;
	public Transform BarBathroom;
	public Transform BarBedroom;
	/// <summary>
	/// Static, so any code can read it without a reference. Start sets it to true and OnDisable
	/// sets it back to false, so it is true only while this component has started and not been
	/// disabled.
	/// </summary>
	public static bool isTutorial =false;
	/// <summary>
	/// Sampled at each bar's local Y position. Energy maps to Y as energy*0.01, so the colour
	/// follows the fill level along the gradient's 0 to 1 range.
	/// </summary>
	public  Gradient grad;
	/// <summary>
	/// Stays true until Start runs, so a pause event that arrives before Start neither schedules
	/// notifications nor runs the resume check.
	/// </summary>
	private bool gameStarting = true;

	public Transform waveLivingRoom;
	public Transform waveKitchen;
	public Transform waveBathroom;
	public Transform waveBedroom;

	//************ NOTIFICATIONS ****************
	public Transform ControlNotif;

	private long tOldExitTime = 1000000000;

	/// <summary>
	/// The per-room rates below are multiplied by the current energies in ScheduleNotifications to
	/// get notification delays. For example, 20 times a full living energy of 100 gives 2000.
	/// </summary>
	[Range(1,200)]
	public int t_downLivingE = 20; //Energy Player Property Down In Living Room
	
	[Range(1,200)]
	public int t_upLivingE = 20; //Energy Player Property Up In Living Room
	
	[Range(1,200)]
	public int t_downKitchenE = 20; //Energy Player Property Down In Kitchen

	[Range(1,200)]
	public int t_downBathE = 20; //Energy Player Property Down In Bath Room
	

	[Range(1,200)]
	public int t_downBedE = 20; //Energy Player Property Down In Bed Room
	
	[Range(1,200)]
	public int t_upBedE = 20; //Energy Player Property Up In Bed Room
	
	/// <summary>
	/// Cached copies that Update compares with the live energies. tempLiving starts at 1 while
	/// Start sets living energy to 0, so the first Update finds a change, moves the living bar and
	/// runs CheckAll. tempBath is compared with bathroom plus cleanness, and 100 matches the 50 +
	/// 50 preset.
	/// </summary>
	private int tempLiving = 1;
	private int tempKitchen = 100;
	private int tempBath = 100;
	private int tempBed = 100;

	/// <summary>
	/// Capped at 50 by ChangeEnergyCleanness. Together with the bathroom energy, also capped at 50,
	/// it fills one shared 0 to 100 bathroom bar and label.
	/// </summary>
	private int m_cleannesEnergy = 50; //Amount of Cleanness Energy
	/// <summary>
	/// Clamped to 0 to 100 by ChangeEnergyHealth. Below 3, CheckHealth marks the pet sick.
	/// </summary>
	private int m_healthEnergy = 100; //Amount of Health Energy

	[Range(1,100)]
	public int m_livingRoomEnergy = 100; // Amount of Living Room Energy

	[Range(1,100)]
	public int m_kitchenEnergy = 100; // Amount of Kitchen Energy

	/// <summary>
	/// The range stops at 50 to match the cap in ChangeEnergyBathroom, because this value shares
	/// the bathroom bar with cleanness.
	/// </summary>
	[Range(1,50)]
	public int m_bathRoomEnergy = 50; // Amount of Bath Room Energy

	[Range(1,100)]
	public int m_bedRoomEnergy = 100; // Amount of Bed Room Energy

	void Awake() {
	}

	/// <summary>
	/// Pausing schedules notifications from the current energies, and resuming runs the return
	/// check. Both are skipped while gameStarting is still true.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if(!gameStarting)
		{
			if(paused) {
				ScheduleNotifications();
			}
			else {
				CheckAfterBreak();
			}
		}
	}
	/// <summary>
	/// TutorialSkiped deactivates this object on its naming-screen path, and that deactivation runs
	/// this method and clears the static flag.
	/// </summary>
	void OnDisable()
	{
		isTutorial =false;
	}

	/// <summary>
	/// The order matters. The PetMePlease preset sets living energy to 0 before the bar is snapped
	/// to that level and CheckLiving reads it, so the walkthrough opens with an empty living bar
	/// and ConstSet.isBored set. The first hand and speech bubble are shown last.
	/// </summary>
	void Start() 
	{
		isTutorial =true;
		gameStarting = false;
		CheckAfterBreak();
		
		ConstSet.startedMiniGame = false;
		ConstSet.finishedMiniGame = false;

		SetStateOfTutorial(StateOfTutorial.PetMePlease);

		SetLivingInstantly();
		CheckLiving();

		Hands[0].SetActive(true);
		speechMessages[0].SetActive(true);
	}

	void CheckAfterBreak()
	{
	}

	/// <summary>
	/// Re-evaluates every ConstSet flag from the current energies and then resets the character to
	/// its default animation. Update calls it once for each cached value that changed, so several
	/// changes in one frame run it several times.
	/// </summary>
	private void CheckAll()
	{
		CheckLiving();
		CheckKitchen();
		CheckBathroom();
		CheckBedroom();
		CheckHealth();
		CheckCleanness();

		AnimController.AnimCtrl.PlayDefaultAnimation();
	}

	

	/// <summary>
	/// Hides every pointer while the screen is pressed. It also stops a pending EnableHands so that
	/// no hand reappears during the press.
	/// </summary>
	public void ClickedDown()
	{
		StopCoroutine("EnableHands");
		for (int i = 0; i < Hands.Length; i++)
		{
			Hands[i].SetActive(false);
		}
	}

	/// <summary>
	/// Restarts the delayed reshow of the pointer. The activeInHierarchy guard is needed because
	/// Unity cannot start a coroutine on an inactive object.
	/// </summary>
	public void ClickedUp()
	{
		Debug.Log("**************************************Podesavanje ChatHead UgasiHead" );

		if (gameObject.activeInHierarchy)
		{
			StopCoroutine("EnableHands");
			StartCoroutine("EnableHands");
		}
	}

	/// <summary>
	/// Waits 0.3 s and then shows the hand for the current step. Steps without a listed branch,
	/// such as CurrentlyPetting, OnToilet, Sleeping, Completed and Skipped, show no hand.
	/// </summary>
	IEnumerator EnableHands()
	{
		yield return new WaitForSeconds(0.3f);
		if (currentState == StateOfTutorial.PetMePlease)
		{
			Debug.Log("StateOfTutorial.PetMePlease");
			Hands[0].SetActive(true);
		}
		else if (currentState == StateOfTutorial.ImHungry)
		{
			Debug.Log("StateOfTutorial.ImHungry");
			Hands[1].SetActive(true);
		}
		else if (currentState == StateOfTutorial.DragFood)
		{
			Debug.Log("StateOfTutorial.DragFood");
			Hands[2].SetActive(true);
		}
		else if (currentState == StateOfTutorial.ToiletTime)
		{
			Debug.Log("StateOfTutorial.ToiletTime");
			Hands[3].SetActive(true);
		}
		else if (currentState == StateOfTutorial.DragToToilet)
		{
			Debug.Log("StateOfTutorial.DragToToilet");
			Hands[4].SetActive(true);
		}
		else if (currentState == StateOfTutorial.ImSleepy)
		{
			Debug.Log("StateOfTutorial.ImSleepy");
			Hands[5].SetActive(true);
		}
		else if (currentState == StateOfTutorial.InBedroomSleppy)
		{
			Debug.Log("StateOfTutorial.InBedroomSleppy");
			Hands[6].SetActive(true);
		}
		else if (currentState == StateOfTutorial.TurnOnTheLight)
		{
			Debug.Log("StateOfTutorial.TurnOnTheLight");
			Hands[7].SetActive(true);
		}
		Debug.Log("**************************************" );

	}

	/// <summary>
	/// Accepted only on PetMePlease. This step has no energy preset, so the living energy stays at
	/// 0 and the petting code can raise it.
	/// </summary>
	public void PettingStarted()
	{
		if(currentState == StateOfTutorial.PetMePlease)
		{
			Debug.Log("poceo mazenje");
			speechMessages[0].SetActive(false);
			SetStateOfTutorial(StateOfTutorial.CurrentlyPetting);
		}
	}
	/// <summary>
	/// Also called from CheckLiving when living energy reaches exactly 100 during petting. Moving
	/// to ImHungry presets living energy to 100 and kitchen energy to 0, and the kitchen button is
	/// then revealed.
	/// </summary>
	public void PettingEnded()
	{
		if(currentState == StateOfTutorial.CurrentlyPetting)
		{
			speechMessages[1].SetActive(true);

			Debug.Log("kraj mazenje");
			SetStateOfTutorial(StateOfTutorial.ImHungry);
			kitchenRoomButton.SetActive(true);
			Debug.Log("**************************************" );


		}
	}
	
	/// <summary>
	/// Moves from ImHungry to DragFood and swaps speech bubble 1 for bubble 2. DragFood has no
	/// energy preset, so the kitchen stays at 0 until food raises it.
	/// </summary>
	public void MovedToKitchen()
	{
		if(currentState == StateOfTutorial.ImHungry)
		{
			speechMessages[1].SetActive(false);
			speechMessages[2].SetActive(true);
			SetStateOfTutorial(StateOfTutorial.DragFood);
		}
	}

	/// <summary>
	/// The ToiletTime preset sets kitchen energy to 100 and bathroom energy to 0. Update then
	/// animates both bars, and CheckBathroom sets isGonnaPiss and canPiss because 0 is below both
	/// thresholds.
	/// </summary>
	public void HeAteFood()
	{
		if(currentState == StateOfTutorial.DragFood)
		{
			SetStateOfTutorial(StateOfTutorial.ToiletTime);
			speechMessages[2].SetActive(false);
			speechMessages[3].SetActive(true);
			bathRoomButton.SetActive(true);
			Debug.Log("ovde dodaj ruku za klik i poruku pee time");
			
		}
	}
	
	/// <summary>
	/// Moves from ToiletTime to DragToToilet and hides bubble 3. There is no energy preset for this
	/// step.
	/// </summary>
	public void MovedToBathroom()
	{
		if(currentState == StateOfTutorial.ToiletTime)
		{
			speechMessages[3].SetActive(false);
			SetStateOfTutorial(StateOfTutorial.DragToToilet);
		}
	}

	/// <summary>
	/// Moves only from DragToToilet to OnToilet. OnToilet has no energy preset.
	/// </summary>
	public void DragedToToilet()
	{
		if(currentState == StateOfTutorial.DragToToilet)
		{
			SetStateOfTutorial(StateOfTutorial.OnToilet);
		}
	}
	
	/// <summary>
	/// The ImSleepy preset resets bathroom energy to 50 and bed energy to 0. Hand 5 is shown
	/// straight away here instead of waiting for a click release.
	/// </summary>
	public void FinishedToilet()
	{
		if(currentState == StateOfTutorial.OnToilet)
		{
			speechMessages[4].SetActive(true);
			SetStateOfTutorial(StateOfTutorial.ImSleepy);
			Hands[5].SetActive(true);
			bedRoomButton.SetActive(true);
			
			Debug.Log("ovde dodaj ruku za klik i poruku im sleepy");
		}
	}
	/// <summary>
	/// Moves from ImSleepy to InBedroomSleppy and swaps bubble 4 for bubble 5.
	/// </summary>
	public void MovedToBedroom()
	{
		if(currentState == StateOfTutorial.ImSleepy)
		{
			speechMessages[4].SetActive(false);
			speechMessages[5].SetActive(true);
			SetStateOfTutorial(StateOfTutorial.InBedroomSleppy);
		}
	}

	/// <summary>
	/// Entering Sleeping starts the refill coroutine, and that coroutine is the only path in this
	/// class to HeFinishedSleeping.
	/// </summary>
	public void LightIsOff()
	{
		if(currentState == StateOfTutorial.InBedroomSleppy)
		{
			speechMessages[5].SetActive(false);
			SetStateOfTutorial(StateOfTutorial.Sleeping);
			StartCoroutine("SleepAnimation");
		}
	}

	/// <summary>
	/// Adds 5 bed energy every 0.2 s, 21 times. From the preset 0, the value reaches 100 on the
	/// 20th step, and the 21st step is clamped, so the step ends after about 4.2 s. Each step
	/// changes the bed energy, so Update also animates the bar.
	/// </summary>
	public IEnumerator SleepAnimation()
	{
		int i = 0;
		while(i<21)
		{
			ChangeEnergyBedroom(5);
			yield return new WaitForSeconds(.2f);
			i++;
		}
		HeFinishedSleeping();
	}

	/// <summary>
	/// Accepted only while Sleeping. It shows the light pointer and bubble 6 and moves to
	/// TurnOnTheLight.
	/// </summary>
	public void HeFinishedSleeping()
	{
		if(currentState == StateOfTutorial.Sleeping)
		{
			Hands[7].SetActive(true);
			speechMessages[6].SetActive(true);
			SetStateOfTutorial(StateOfTutorial.TurnOnTheLight);
		}
	}
	
	/// <summary>
	/// Completes the walkthrough. On the first completion, marked by the absent key, it adds 100
	/// coins, for example from the default 500 to 600, shows the reward screen and turns the rooms
	/// off. Later completions only show the loader.
	/// </summary>
	public void LightIsOn()
	{
		if(currentState == StateOfTutorial.TurnOnTheLight)
		{
			SetStateOfTutorial(StateOfTutorial.Completed);
			Debug.Log("Finish the tutorial");
			Hands[7].SetActive(false);
			speechMessages[6].SetActive(false);
			if(PlayerPrefs.HasKey("tutorialCompletedFirstTime") == false)
			{
				// The message is sent only when an object with this name exists in the scene.
				if(GameObject.Find("Comunication")!=null)
				{
					GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj","Zavrsio Tutorial");
				}
				// Only the key's presence is checked later, and the stored value is never read.
				PlayerPrefs.SetString("tutorialCompletedFirstTime","aaa");
				int coins=PlayerPrefs.GetInt("coinsCount",500);
				coins+=100;
				PlayerPrefs.SetInt("coinsCount",coins);
				tutorialRewardScreen.SetActive(true);

				//iskljuci sobe da se ne vide
				ControlFlow.GetComponent<ControlFlow>().RoomsOff();
			}
			else //treba da ide na glavnu
			{
				loader.SetActive(true);
			}

		}
	}


	/// <summary>
	/// Hides every pointer and speech bubble. Every array entry must be assigned.
	/// </summary>
	void TurnAllOff()
	{
		for (int i = 0; i < Hands.Length; i++)
		{
			Hands[i].SetActive(false);
		}
		
		for (int i = 0; i < speechMessages.Length; i++)
		{
			speechMessages[i].SetActive(false);
		}
	}

	/// <summary>
	/// Works from any step. It clears all cues, hides the rooms and marks the state Skipped. If the
	/// NameYourPetShown key exists, it shows the loader. Otherwise it shows the naming screen and
	/// deactivates this object.
	/// </summary>
	public void TutorialSkiped()
	{
		//Turn All Off
		TurnAllOff();
		ControlFlow.GetComponent<ControlFlow>().RoomsOff();
		SetStateOfTutorial(StateOfTutorial.Skipped);

		if (PlayerPrefs.HasKey("NameYourPetShown"))
		{Debug.Log("Ovde ucitaj glavnu");

			loader.SetActive(true);

		}else
		{
			if(GameObject.Find("Comunication")!=null)
			{
				GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj","Skipovao Tutorial");
			}
			nameYourPetScreen.SetActive(true);
			gameObject.SetActive(false);

		}
	}
	/*------------------------------------------------------------*/

	#region CHECK AND SET TO DEFAULT
	void CheckLiving()
	{
		// Marks boredom below 10 and resets the mini-game flags and counter on every call. During
		// petting, an energy of exactly 100 advances the walkthrough. ChangeEnergyLivingRoom
		// clamps at 100, so an increment that overshoots, such as 90 + 20, still lands on 100.
		if (m_livingRoomEnergy < 10)
		{
			ConstSet.isBored = true;
		}
		else
		{
			ConstSet.isBored = false;
		}
		ConstSet.startedMiniGame = false;
		ConstSet.finishedMiniGame = false;
		
		ConstSet.miniGamesCounter = 0;

		if(m_livingRoomEnergy == 100 && currentState == StateOfTutorial.CurrentlyPetting)
		{
			PettingEnded();
		}
	}
	
	/// <summary>
	/// Hungry below 20. For example, the ImHungry preset of 0 sets the flag, and 30 clears it.
	/// </summary>
	void CheckKitchen()
	{
		if (m_kitchenEnergy < 20)
		{
			ConstSet.isHungry = true;
		}
		else
		{
			ConstSet.isHungry = false;
		}
	}
	
	/// <summary>
	/// Two bathroom thresholds apply: below 10 sets isGonnaPiss and below 25 sets canPiss, so a
	/// value from 10 to 24 sets only canPiss. The flies appear when cleanness drops below 20,
	/// except while bathing.
	/// </summary>
	void CheckBathroom()
	{
		if (m_bathRoomEnergy < 10)
		{
			ConstSet.isGonnaPiss = true;
		}
		else
		{
			ConstSet.isGonnaPiss = false;
		}
		
		if (m_bathRoomEnergy < 25) // moze da kaka
		{
			ConstSet.canPiss = true;
		}
		else
		{
			ConstSet.canPiss = false;
		}
		
		if(m_cleannesEnergy<20 && !ConstSet.bathingOn)
		{
			fliesHolder.SetActive(true);
		}
		else
		{
			fliesHolder.SetActive(false);

		}
	}

	
	/// <summary>
	/// Tired below 10. Waking happens only when the energy is at least 100 and the pet is sleeping:
	/// it clears the flag, stops loop sound 20 and restores the default animation.
	/// </summary>
	void CheckBedroom()
	{
		if (m_bedRoomEnergy < 10)
		{
			ConstSet.isTired = true;
		}
		else
		{
			ConstSet.isTired = false;
		}
		
		if(m_bedRoomEnergy >= 100 && ConstSet.isSleeping ==true)
		{
			ConstSet.isSleeping = false;
			Debug.Log("!!!!! BUDJENJEEEEEEE !!!!! "+m_bedRoomEnergy);
			SoundController.sc.StopLoopSound(
				20
				);
			AnimController.AnimCtrl.PlayDefaultAnimation();
		}
	}
	
	/// <summary>
	/// Sick below 3. The first time the pet is sick while the firstTimeSick key is absent, the code
	/// writes that key and adds one to slot 2 of the four-entry potion array, so the reward is
	/// given only once.
	/// </summary>
	void CheckHealth()
	{
		if(m_healthEnergy < 3)
		{
			ConstSet.isSick = true;
		}
		else
		{
			ConstSet.isSick = false;
		}
		
		//cure potion
		if(!PlayerPrefs.HasKey("firstTimeSick") && ConstSet.isSick == true)
		{
			PlayerPrefs.SetString("firstTimeSick","sss");
			int[] prikazKolHrane=new int[4];
			prikazKolHrane = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions",0,4);
			prikazKolHrane[2]+=1;
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", prikazKolHrane);
		}
	}
	
	/// <summary>
	/// Dirty below 20. The overlay alpha is 0.3 - 0.015 * cleanness, so 0 gives 0.3, 10 gives 0.15
	/// and 19 gives 0.015, and the dirt fades as cleanness nears the threshold.
	/// </summary>
	void CheckCleanness()
	{
		if(m_cleannesEnergy < 20)
		{
			ConstSet.isDirty = true;

		}
		else
		{
			ConstSet.isDirty = false;
		}
		
		if(ConstSet.isDirty)
		{
			
			DirtyHolder.gameObject.SetActive(true);
			float alpha = -0.015f*m_cleannesEnergy+0.3f;
			// While bathing, the children keep whatever alpha they had last, even though the
			// holder stays active.
			if(!ConstSet.bathingOn) //da se ne vidi kad se kupa
			{
				for(int i=0; i < DirtyHolder.childCount; i++)
				{
					DirtyHolder.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
				}}
			
		}
		else
		{
			DirtyHolder.gameObject.SetActive(false);
		}
		
	}

	#endregion /*-------------------CHECK AND SET TO DEFAULT------------------------*/

	#region UPDATE
	// Update is called once per frame
	void Update() 
	{

		// A press cancels the delayed ClickedUp from an earlier release before it hides the hands.
		// A release restarts the reshow at once and schedules a second restart 0.3 s later, and a
		// new press within that window cancels the second one.
		if(Input.GetMouseButtonDown(0))
		{
				CancelInvoke("ClickedUp");
				ClickedDown();
		}
		else
		if (Input.GetMouseButtonUp(0))
		{
			ClickedUp();
			Invoke("ClickedUp", 0.3f);
		}

		// The bathroom bar tracks bathroom plus cleanness as one 0 to 100 value. The growth wave
		// plays only on an increase, for example when ShitTaken takes 0 + 50 to 50 + 50.
		if (tempBath != m_bathRoomEnergy + m_cleannesEnergy)
		{
			if(tempBath < m_bathRoomEnergy + m_cleannesEnergy)
			{
				GrowthAnimBathroom();
			}
			tempBath = m_bathRoomEnergy + m_cleannesEnergy;

			SetBarLevelBathroom();
			CheckAll();		
		}
		
		// The same change-detection pattern as the bathroom block. The cache is updated before the
		// bar coroutine starts, so the bar targets the new value and the change is handled only
		// once.
		if (tempLiving != m_livingRoomEnergy)
		{
			if(tempLiving < m_livingRoomEnergy)
			{
				GrowthAnimLiving();
			}

			tempLiving = m_livingRoomEnergy;
			
			SetBarLevelLiving();
			CheckAll();
			
		}
		if (tempKitchen != m_kitchenEnergy)
		{
						if(tempKitchen < m_kitchenEnergy)
			{
				GrowthAnimKitchen();
			}


			tempKitchen = m_kitchenEnergy;
			
			SetBarLevelKitchen();
			CheckAll();

		}
				
		// SleepAnimation reaches this block on each of its steps, so the bar animation restarts
		// from the bar's current Y every 0.2 s.
		if (tempBed != m_bedRoomEnergy)
		{
			if(tempBed < m_bedRoomEnergy)
			{
				GrowthAnimBedroom();
			}

			tempBed = m_bedRoomEnergy;
			SetBarLevelBedroom();
			CheckAll();

		}
	}

	void Timer()
	{
		if(ConstSet.isFondling)
		{
		}
		
		if(ConstSet.isSleeping)
		{
		}

		 if(ConstSet.bathingOn)
		{
		}
	}
	#endregion /*--------------------UPDATE---------------------------*/


	#region GET & SET
	public int getCleannessEnergy()
	{
		return m_cleannesEnergy;
	}
	public int getLivingRoomEnergy()
	{
		return m_livingRoomEnergy;
	}
	public int getKitchenEnergy()
	{
		return m_kitchenEnergy;
	}
	public int getBathRoomEnergy()
	{
		return m_bathRoomEnergy;
	}
	public int getBedRoomEnergy()
	{
		return m_bedRoomEnergy;
	}

	/// <summary>
	/// Writes energies directly, bypassing the ChangeEnergy clamps and label refresh. Update moves
	/// the bars on the next frame. PetMePlease returns early after its preset, and steps without a
	/// branch keep their current energies.
	/// </summary>
	public void SetStateOfTutorial(StateOfTutorial state)
	{
		currentState = state;

		Debug.Log("**************SetState*************");
		Debug.Log("StateOfTutorial : "+ currentState);
		Debug.Log("**************SetState*************");
		if(state == StateOfTutorial.PetMePlease)
		{
			m_livingRoomEnergy = 0;
			m_kitchenEnergy = 100;
			m_bathRoomEnergy = 50;
			m_cleannesEnergy = 50;
			m_bedRoomEnergy = 100;

			return;
		}

		// No preset for this step, so the living energy from PetMePlease stays at 0 for the
		// petting to raise.
		if(state == StateOfTutorial.CurrentlyPetting )
		{}
		else
		if(state == StateOfTutorial.ImHungry )
		{
			m_livingRoomEnergy = 100;
			m_kitchenEnergy = 0;
			m_bathRoomEnergy = 50;
			m_cleannesEnergy = 50;
			m_bedRoomEnergy = 100;

		}
		else
		if(state == StateOfTutorial.ToiletTime )
		{
			m_livingRoomEnergy = 100;
			m_kitchenEnergy = 100;
			m_bathRoomEnergy = 0;
			m_cleannesEnergy = 50;
			m_bedRoomEnergy = 100;
		}
		else
		if(state == StateOfTutorial.ImSleepy )
		{
			m_livingRoomEnergy = 100;
			m_kitchenEnergy = 100;
			m_bathRoomEnergy = 50;
			m_cleannesEnergy = 50;
			m_bedRoomEnergy = 0;
		}
	}


	/**
	 * Changes the energy of the living room
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyLivingRoom(int amount)
	{
		Debug.Log("ChangeEnergyLivingRoom "+amount);
		// Clamps the sum to 0 to 100, for example 90 + 20 gives 100 and 5 - 10 gives 0. It then
		// refreshes the label and runs CheckLiving, which can end the petting step. The bar itself
		// moves later, through Update.
		int temp = m_livingRoomEnergy;
		m_livingRoomEnergy = m_livingRoomEnergy + amount;

		if(m_livingRoomEnergy < 0) 
		{
			m_livingRoomEnergy = 0;
		}
		
		if(m_livingRoomEnergy > 100) 
		{
			m_livingRoomEnergy = 100;
			amount = 100 - temp;
		}

		SetPercLiving();
		
		CheckLiving();
	}
	
	
	
	/**
	 * Changes the energy of the kitchen
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyKitchen(int amount)
	{
		// Clamps the sum to 0 to 100, then refreshes the kitchen label and re-evaluates hunger.
		int temp = m_kitchenEnergy;
		m_kitchenEnergy = m_kitchenEnergy + amount;

		if(m_kitchenEnergy < 0) 
		{
			m_kitchenEnergy = 0;
		}
		
		if(m_kitchenEnergy > 100) 
		{
			m_kitchenEnergy = 100;
			amount = 100 - temp;
		}
	

		SetPercKitchen();
		
		CheckKitchen();
	}


	
	/**
	 * Changes the energy of the bath
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyBathroom(int amount)
	{
		// Clamps the sum to 0 to 50, the bathroom half of the shared bar. For example, 0 + 50
		// gives 50 and 30 + 50 also gives 50.
		int temp = m_bathRoomEnergy;
		m_bathRoomEnergy = m_bathRoomEnergy + amount;

		if(m_bathRoomEnergy < 0) 
		{
			m_bathRoomEnergy = 0;
		}
		
		if(m_bathRoomEnergy >50) 
		{
			m_bathRoomEnergy = 50;
			amount = 50 - temp;
		}
		

		SetPercBathroom();
		
		CheckBathroom();
	}

	
	/**
	 * Changes the energy of the bed
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyBedroom(int amount)
	{
		// Clamps the sum to 0 to 100. A reading of 100 is what lets CheckBedroom wake a sleeping
		// pet.
		m_bedRoomEnergy = m_bedRoomEnergy + amount;

		if(m_bedRoomEnergy < 0) 
		{
			m_bedRoomEnergy = 0;
		}
		
		if(m_bedRoomEnergy > 100) 
		{
			m_bedRoomEnergy = 100;
		}
		if (amount > 0) 
		{
		}

		SetPercBedroom();
		CheckBedroom();
	}

	/**
	 * Changes the energy of the cleanness
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyCleanness(int amount)
	{
		// Clamps the sum to 0 to 50. The bathroom label is refreshed because it shows bathroom
		// plus cleanness.
		int temp = m_cleannesEnergy;
		m_cleannesEnergy = m_cleannesEnergy + amount;

		if(m_cleannesEnergy < 0) 
		{
			m_cleannesEnergy = 0;
		}
		
		if(m_cleannesEnergy > 50) 
		{
			m_cleannesEnergy = 50;
			amount = 50- temp;
		}
		
		SetPercBathroom();
		CheckCleanness();
	}

	
	/// <summary>
	/// Adding 50 fills the bathroom half to its cap from any value in its 0 to 50 range.
	/// </summary>
	public void ShitTaken()
	{
		ChangeEnergyBathroom(50);
	}
	
	/**
	 * Changes the health energy
	 * @param	amount: Amount of energy change
	 */
	public void ChangeEnergyHealth(int amount)
	{
		if (amount > 0) 
		{
		}
		// Clamps to 0 to 100 before CheckHealth reads the value against its threshold of 3.
		m_healthEnergy = m_healthEnergy + amount;
		if(m_healthEnergy < 0) 
		{
			m_healthEnergy = 0;
		}
		
		if(m_healthEnergy > 100) 
		{
			m_healthEnergy = 100;
		}
		if (amount > 0) 
		{			
		}
		
		CheckHealth();
	}
	#endregion /*--------------------GET & SET------------------------*/

	#region POTION BUTTONS
	
	/// <summary>
	/// Fills bed energy to 100, stores it under EnergyBedroom, clears tiredness and restores the
	/// default animation. Update animates the bar on the next frame.
	/// </summary>
	public void PopioPotionEnergijaSpavanje() //+energija
	{
		m_bedRoomEnergy = 100;
		ConstSet.isTired = false;
		PlayerPrefs.SetInt("EnergyBedroom",m_bedRoomEnergy);
		
		CheckBedroom();
		AnimController.AnimCtrl.PlayDefaultAnimation();
	}
	
	/// <summary>
	/// Empties the kitchen so that CheckKitchen keeps the pet hungry, since 0 is below 20.
	/// </summary>
	public void PopioPotionHungry()
	{
		ConstSet.isHungry = true;
		m_kitchenEnergy = 0;
		CheckKitchen();
		AnimController.AnimCtrl.PlayDefaultAnimation();
	}

	/// <summary>
	/// Sets every room to its cap and runs CheckAll at once. Update also detects the changes next
	/// frame and animates the bars.
	/// </summary>
	public void PopioPotionMax()
	{
		m_cleannesEnergy = 50;
		m_livingRoomEnergy = 100;
		m_kitchenEnergy = 100;
		m_bathRoomEnergy = 50;
		m_bedRoomEnergy = 100;
		CheckAll();
	}

	/// <summary>
	/// Stores the current level under sizePotionDrankOnLvl, sets and stores size 1, then calls
	/// SwitchRoom(1) on the position controller.
	/// </summary>
	public void PopioPotionSize()
	{
		PlayerPrefs.SetInt("sizePotionDrankOnLvl", ConstSet.level);
		ConstSet.size = 1;
		PlayerPrefs.SetInt("characterSize", ConstSet.size);

		ControlCharacterPositionAndScale.GetComponent<ControlCharacterPositionInRooms>().SwitchRoom(1);
	}


	#endregion /*------------------------POTION BUTTONS-------------------------*/

	#region Bars
	/// <summary>
	/// Uses the same 50 steps as the living bar coroutine but without waiting, so the bar lands on
	/// energy*0.01 within one call. For example, from Y 0.5 to energy 0, each step is -0.01. Only
	/// the last colour set in the loop is visible.
	/// </summary>
	public void SetLivingInstantly()
	{
		float barLivingY = BarLiving.transform.localPosition.y;
		float diff = (m_livingRoomEnergy*0.01f-barLivingY);		

		diff = diff / 50;
		for(int aa = 0; aa< 50; ++aa)
		{
			barLivingY = barLivingY + diff;
				BarLiving.transform.localPosition = new Vector3(0,barLivingY,0);
			Color c = grad.Evaluate(barLivingY);
			BarLiving.GetComponent<SpriteRenderer>().color = c;
			BarLiving.GetChild(0).GetComponent<SpriteRenderer>().color = c;
			
			
		} 
		
	}

	public void SetBarLevelLiving()
	{
        StopCoroutine("SetBarLevelLivingCorout");
		StartCoroutine("SetBarLevelLivingCorout");
	}
	
	/// <summary>
	/// Divides the distance to the target into 50 steps with a wait of at least 0.01 s each. For
	/// example, from Y 0 to energy 100, each step is 0.02. Stopping and restarting through
	/// SetBarLevelLiving recomputes the step from the current Y, so interrupted moves do not
	/// overshoot.
	/// </summary>
	IEnumerator SetBarLevelLivingCorout()
	{
		float barLivingY = BarLiving.transform.localPosition.y;
		float diff = (m_livingRoomEnergy*0.01f-barLivingY);		

		diff = diff / 50;
		int a=0;
		while (a<50)
		{
			yield return new WaitForSeconds(.01f);
			barLivingY = barLivingY + diff;
				BarLiving.transform.localPosition = new Vector3(0,barLivingY,0);
			Color c = grad.Evaluate(barLivingY);
			BarLiving.GetComponent<SpriteRenderer>().color = c;
			BarLiving.GetChild(0).GetComponent<SpriteRenderer>().color = c;
			
			a++;
		} 

	}
	
	public void SetBarLevelKitchen()
	{

		StopCoroutine("SetBarLevelKitchenCorout");
		StartCoroutine("SetBarLevelKitchenCorout");
	}
	
	IEnumerator SetBarLevelKitchenCorout()
	{
		float barKitchenY = BarKitchen.transform.localPosition.y;
		float diff = (m_kitchenEnergy*0.01f-barKitchenY);		

		diff = diff / 50;
		int a=0;
		while (a<50)
		{
			yield return new WaitForSeconds(.01f);
			barKitchenY = barKitchenY + diff;
				BarKitchen.transform.localPosition = new Vector3(0,barKitchenY,0);
			Color c = grad.Evaluate(barKitchenY);
			BarKitchen.GetComponent<SpriteRenderer>().color = c;
			BarKitchen.GetChild(0).GetComponent<SpriteRenderer>().color = c;
			
			a++;
		} 
	}
	
	public void SetBarLevelBathroom()
	{

		StopCoroutine("SetBarLevelBathroomCorout");
		StartCoroutine("SetBarLevelBathroomCorout");
	}
	
	IEnumerator SetBarLevelBathroomCorout()
	{
		float barBathroomY = BarBathroom.transform.localPosition.y;
		// The target is (bathroom + cleanness) * 0.01, so both halves full gives 1.0, the same top
		// as the other bars.
		float diff = ((m_bathRoomEnergy+m_cleannesEnergy)*0.01f-barBathroomY);		

		diff = diff / 50;
		int a=0;
		while ( a<50)
		{
			yield return new WaitForSeconds(.01f);
			barBathroomY = barBathroomY + diff;
				BarBathroom.transform.localPosition = new Vector3(0,barBathroomY,0);
			Color c = grad.Evaluate(barBathroomY);
			BarBathroom.GetComponent<SpriteRenderer>().color = c;
			BarBathroom.GetChild(0).GetComponent<SpriteRenderer>().color = c;
			a++;
		} 
	}
	
	public void SetBarLevelBedroom()
	{

		StopCoroutine("SetBarLevelBedroomCorout");
		StartCoroutine("SetBarLevelBedroomCorout");
	}
	
	IEnumerator SetBarLevelBedroomCorout()
	{
		float barBedroomY = BarBedroom.transform.localPosition.y;
		float diff = (m_bedRoomEnergy*0.01f-barBedroomY);		

		diff = diff / 50;
		int a=0;
		while ( a<50)
		{
			yield return new WaitForSeconds(.01f);
			barBedroomY = barBedroomY + diff;
				BarBedroom.transform.localPosition = new Vector3(0,barBedroomY,0);
			Color c = grad.Evaluate(barBedroomY);
			BarBedroom.GetComponent<SpriteRenderer>().color = c;
			BarBedroom.GetChild(0).GetComponent<SpriteRenderer>().color = c;
			a++;
		} 
	
	}
#endregion


	#region ANI

	/// <summary>
	/// Stops and then starts the coroutine, so a repeated increase restarts the 2-second wave
	/// instead of running two copies.
	/// </summary>
	public void GrowthAnimLiving()
	{
		StopCoroutine("GrowthAnimLivingCoroutine");
		StartCoroutine("GrowthAnimLivingCoroutine");
	}

	public void GrowthAnimKitchen()
	{
		StopCoroutine("GrowthAnimKitchenCoroutine");
		StartCoroutine("GrowthAnimKitchenCoroutine");
	}
	public void GrowthAnimBathroom()
	{
		StopCoroutine("GrowthAnimBathroomCoroutine");
		StartCoroutine("GrowthAnimBathroomCoroutine");
	}
	public void GrowthAnimBedroom()
	{
		StopCoroutine("GrowthAnimBedroomCoroutine");
		StartCoroutine("GrowthAnimBedroomCoroutine");
	}

	/// <summary>
	/// Plays the wave state and holds the Growth flag true for 2 s. The same pattern is repeated
	/// for each room below.
	/// </summary>
	IEnumerator GrowthAnimLivingCoroutine()
	{

	waveLivingRoom.GetComponent<Animator>().Play("talas1-copy-");
		waveLivingRoom.GetComponent<Animator>().SetBool("Growth",true);
		yield return new WaitForSeconds(2f);
		waveLivingRoom.GetComponent<Animator>().SetBool("Growth", false);
	}
	IEnumerator GrowthAnimKitchenCoroutine()
	{
		waveKitchen.GetComponent<Animator>().Play("talas1-copy-");
		waveKitchen.GetComponent<Animator>().SetBool("Growth",true);
		yield return new WaitForSeconds(2f);
		waveKitchen.GetComponent<Animator>().SetBool("Growth", false);
	}
	IEnumerator GrowthAnimBathroomCoroutine()
	{
		waveBathroom.GetComponent<Animator>().Play("talas1-copy-");
		waveBathroom.GetComponent<Animator>().SetBool("Growth",true);
		yield return new WaitForSeconds(2f);
		waveBathroom.GetComponent<Animator>().SetBool("Growth",false);
	}
	IEnumerator GrowthAnimBedroomCoroutine()
	{
		waveBedroom.GetComponent<Animator>().Play("talas1-copy-");
		waveBedroom.GetComponent<Animator>().SetBool("Growth",true);
		yield return new WaitForSeconds(2f);
		waveBedroom.GetComponent<Animator>().SetBool("Growth",false);
	}




	/// <summary>
	/// Toggles the room icon's animator parameter "param" between 0 and 1. Turning it on starts a
	/// 2-second auto-hide, and turning it off cancels that hide. Any other parameter value is left
	/// unchanged.
	/// </summary>
	public void ShowPercentages(ConstSet.Rooms roomType)
	{
		if(roomType == ConstSet.Rooms.LivingRoom)
		{
			if(IconAnimLiving.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimLiving.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercLiving");
				StartCoroutine("ShowPercLiving");
				
			}
			else
				if(IconAnimLiving.GetComponent<Animator>().GetInteger("param") == 1)
				{
					IconAnimLiving.GetComponent<Animator>().SetInteger("param", 0);
					StopCoroutine("ShowPercLiving");
				}
		}
		else if(roomType == ConstSet.Rooms.Kitchen)
		{
			if(IconAnimKitchen.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercKitchen");
				StartCoroutine("ShowPercKitchen");
				
			}
			else
				if(IconAnimKitchen.GetComponent<Animator>().GetInteger("param") == 1)
				{
					IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 0);
					StopCoroutine("ShowPercKitchen");
				}
		}
		else if(roomType == ConstSet.Rooms.BathRoom)
		{
			if(IconAnimBathroom.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercBath");
				StartCoroutine("ShowPercBath");
				
			}
			else
				if(IconAnimBathroom.GetComponent<Animator>().GetInteger("param") == 1)
				{
					IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 0);
					StopCoroutine("ShowPercBath");
				}
		}
		else if(roomType == ConstSet.Rooms.BedRoom)
		{
			if(IconAnimBedroom.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercBed");
				StartCoroutine("ShowPercBed");
				
			}
			else
				if(IconAnimBedroom.GetComponent<Animator>().GetInteger("param") == 1)
				{
					IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 0);
					StopCoroutine("ShowPercBed");
				}
		}
	}

	/// <summary>
	/// Resets the living icon to 0 after 2 s. The parameter value 0 is what ShowPercentages treats
	/// as hidden.
	/// </summary>
	IEnumerator ShowPercLiving()
	{
		yield return new WaitForSeconds(2f);
		IconAnimLiving.GetComponent<Animator>().SetInteger("param", 0);
	}

	IEnumerator ShowPercKitchen()
	{
		yield return new WaitForSeconds(2f);
		IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 0);	
	}

	IEnumerator ShowPercBath()
	{
		yield return new WaitForSeconds(2f);
		IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 0);	
	}

	IEnumerator ShowPercBed()
	{
		yield return new WaitForSeconds(2f);
		IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 0);	
	}



	/// <summary>
	/// Needs two TextMesh children under the icon's second child, and both are given the same text.
	/// </summary>
	void SetPercLiving()
	{
		IconAnimLiving.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_livingRoomEnergy.ToString()+"%";
		IconAnimLiving.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_livingRoomEnergy.ToString()+"%";
	}

	void SetPercKitchen()
	{
		IconAnimKitchen.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_kitchenEnergy.ToString()+"%";
		IconAnimKitchen.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_kitchenEnergy.ToString()+"%";
	}

	/// <summary>
	/// Shows the combined bathroom and cleanness value, 0 to 100, matching the bar.
	/// </summary>
	void SetPercBathroom()
	{
		IconAnimBathroom.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = (m_bathRoomEnergy+m_cleannesEnergy).ToString()+"%";
		IconAnimBathroom.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = (m_bathRoomEnergy+m_cleannesEnergy).ToString()+"%";
		Debug.Log("bathroom energy : "+m_bathRoomEnergy+" cleanness energy : "+m_cleannesEnergy);
	}

	void SetPercBedroom()
	{
		IconAnimBedroom.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_bedRoomEnergy.ToString()+"%";
		IconAnimBedroom.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_bedRoomEnergy.ToString()+"%";
	}
	#endregion

	#region NOTIFICATIONS

public void ScheduleNotifications()
	{
		// Each delay is the current energy times its rate. The bathroom and cleanness values are
		// doubled because they are capped at 50, so a full half gives 50 × 20 × 2 = 2000, the same
		// as a full living room. The refill delay uses the missing bed energy: 40 gives (100 - 40)
		// × 20 = 1200.
		int t_StillSleeping = m_bedRoomEnergy * t_downBedE;
		int t_TimeLeftToPetYourPet = m_livingRoomEnergy * t_downLivingE;
		int t_TimeLeftToFeedPetAgain	= m_kitchenEnergy * t_downKitchenE;
		int t_bathSchedule = m_bathRoomEnergy * t_downBathE * 2;
		int t_cleannesSchedule = m_cleannesEnergy * t_downBathE * 2;

		int t_AddBedRoomTime	= (100 - m_bedRoomEnergy) * t_upBedE;
		// 24 × 60 × 60 = 86400, passed as the last argument.
		int t_sendinSeconds = 24 * 60 * 60;
		
		// Each computed value is floored at zero before the values are passed on.
		if(t_StillSleeping < 0) 
		{
			t_StillSleeping = 0;
		}
		if(t_TimeLeftToPetYourPet < 0) 
		{
			t_TimeLeftToPetYourPet = 0;
		}
		if(t_TimeLeftToFeedPetAgain < 0) 
		{
			t_TimeLeftToFeedPetAgain = 0;
		}
		if(t_bathSchedule < 0) 
		{
			t_bathSchedule = 0; 
		}
		if(t_cleannesSchedule < 0) 
		{
			t_cleannesSchedule = 0; 
		}
		if(t_AddBedRoomTime < 0) 
		{
			t_AddBedRoomTime = 0;
		}

    ControlNotif.GetComponent<ControlNotifications>().ScheduleNotifications(
			ConstSet.isSleeping,t_AddBedRoomTime,
		                                                                        t_StillSleeping, t_TimeLeftToPetYourPet, 
		                                                                        t_TimeLeftToFeedPetAgain, 
		                                                                        t_bathSchedule, 
		                                                                        t_cleannesSchedule,
		                                                                        t_sendinSeconds);


	}
	
	/// <summary>
	/// Forwards the call to the ControlNotifications component on ControlNotif.
	/// </summary>
	public void CancelNotifications()
	{
		ControlNotif.GetComponent<ControlNotifications>().CancelNotifications();
	}
	#endregion /*-------------------------------NOTIFICATIONS--------------------------------*/

}
