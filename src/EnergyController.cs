/*
 * Tracks six needs of the game character (living room, kitchen, bathroom, bedroom, cleanness and
 * health) as clamped integers, saves them in PlayerPrefs, and applies both per-second decay and
 * decay for time spent outside the app. Awake loads the saved values, Start begins a one-second
 * Timer and runs CheckAfterBreak, and OnApplicationPause saves and schedules notifications on
 * pause and reruns CheckAfterBreak on resume. All energy changes go through the ChangeEnergy
 * methods, which clamp the value, award XP for gains, refresh the icon text and set status flags
 * in ConstSet. Each frame, Update compares the energies with cached copies; on any difference it
 * animates the bar, plays a wave animation on gains, and runs CheckAll.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// klasa koja kontrolise promenjivama koje su bitne za potrebe lika iz igrice
public class EnergyController : MonoBehaviour
{
	/// <summary>
	/// Stays true until Start runs, so OnApplicationPause neither saves nor runs CheckAfterBreak
	/// before initialisation has finished.
	/// </summary>
	private bool gameStarting = true;

	// vreme kada smo poslednji put izasli iz igrice
	long tOldExitTime = 1000000000;

	// vremenska razlika trenutnog vremena i vremena kada smo poslednji put izasli is aplikacije
	DateTime oldTime;
	TimeSpan timeDiff;
	DateTime nowTime;


	// broj sekundi koji treba da prodje za promenu energije za jedan
	[Range(1, 200)]
	public int t_downLivingE = 20;
	/// <summary>
	/// Seconds of fondling needed for each +1 of living room energy; the t_down fields instead set
	/// seconds per -1 when idle.
	/// </summary>
	[Range(1, 200)]
	public int t_upLivingE = 20;
	[Range(1, 200)]
	public int t_downKitchenE = 20;
	/// <summary>
	/// Bathroom and cleanness take turns on this period, so each of them drops by one every 2 *
	/// t_downBathE seconds.
	/// </summary>
	[Range(1, 200)]
	public int t_downBathE = 20;
	[Range(1, 200)]
	public int t_downBedE = 20;
	/// <summary>
	/// Seconds of sleep needed for each +1 of bedroom energy.
	/// </summary>
	[Range(1, 200)]
	public int t_upBedE = 20;

	// referenca na objekat u kome se nalaze deco su objekti sa malim mrljama
	public Transform DirtyHolder;


	// promenjive koje predstavljaju energije
	private int m_cleannesEnergy = 50;		// cistoca u kupatilu

	/// <summary>
	/// Kept in 0..100 and lowered only by an absence of at least 24 hours; it has no per-second
	/// decay.
	/// </summary>
	private int m_healthEnergy = 100;

	[Range(1, 100)]
	public int m_livingRoomEnergy = 100;

	[Range(1, 100)]
	public int m_kitchenEnergy = 100;

	/// <summary>
	/// Bathroom and cleanness each run from 0 to 50, and their sum is shown as the single bathroom
	/// percentage out of 100.
	/// </summary>
	[Range(1, 50)]
	public int m_bathRoomEnergy = 50;	// nema skroz do 100% posto je cistoca drugi deo

	[Range(1, 100)]
	public int m_bedRoomEnergy = 100;

	// brojaci sekundi do sledece promene svake od energija
	int t_counterLiving;
	/// <summary>
	/// Each counter goes up once per Timer tick and is reset to 0 when it reaches its room's
	/// period.
	/// </summary>
	int t_counterKitchen;
	int t_counterBath;
	int t_counterBed;

	/// <summary>
	/// Flipped each bathroom period so that bathroom and cleanness decay by turns.
	/// </summary>
	bool cleannessOrBathRoom;


	/// <summary>
	/// Receives XP from energy gains and potions.
	/// </summary>
	public LevelController lc;


	public Transform ControlFlow;

	// flies u kupatilu
	public GameObject fliesHolder;


	//kontrola za pozicionerani skejl u rooms
	public Transform ControlCharacterPositionAndScale;


	// animatori ikonica koje prikazuju procente energije za svaku prostoriju
	public Transform IconAnimLiving;
	public Transform IconAnimKitchen;
	public Transform IconAnimBathroom;
	public Transform IconAnimBedroom;

	// glavni objekat statusa energije gde se prikazuje
	public Transform BarLiving;
	public Transform BarKitchen;
	public Transform BarBathroom;
	public Transform BarBedroom;

	// gradijent boje bara u zavisnosti od energije
	public Gradient grad;

	// prethodne vrednosti energija, za proveru promene
	private int tempLiving = 100;
	/// <summary>
	/// tempBath stores the sum of bathroom and cleanness, so it is compared against that sum rather
	/// than against m_bathRoomEnergy.
	/// </summary>
	private int tempKitchen = 100;
	private int tempBath = 100;
	private int tempBed = 100;

	/// <summary>
	/// Animators that play a wave on the matching bar whenever that energy rises.
	/// </summary>
	public Transform waveLivingRoom;
	public Transform waveKitchen;
	public Transform waveBathroom;
	public Transform waveBedroom;


	// kontrola notifikacija
	public Transform ControlNotif;

	/// <summary>
	/// Loads the saved energies before Start; when a key is missing, the inspector default is kept.
	/// </summary>
	void Awake()
	{
		m_livingRoomEnergy = PlayerPrefs.GetInt("EnergyLiving", m_livingRoomEnergy);
		m_kitchenEnergy = PlayerPrefs.GetInt("EnergyKitchen", m_kitchenEnergy);
		m_bathRoomEnergy = PlayerPrefs.GetInt("EnergyBathroom", m_bathRoomEnergy);
		m_bedRoomEnergy = PlayerPrefs.GetInt("EnergyBedroom", m_bedRoomEnergy);
		m_cleannesEnergy = PlayerPrefs.GetInt("EnergyCleanness", m_cleannesEnergy);
		m_healthEnergy = PlayerPrefs.GetInt("EnergyHealth", m_healthEnergy);
	}

	/// <summary>
	/// Pausing saves state and schedules notifications from the current energies; resuming applies
	/// the time spent away through CheckAfterBreak.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (!gameStarting)
		{
			if (paused)
			{
				SaveOnExit();
				ScheduleNotifications();
			}                
			else
			{
				Debug.Log("Check after break");
				CheckAfterBreak();
			}
		}
	}

	public void SaveEnergies()
	{
		Debug.Log("sacuvao energije");
		PlayerPrefs.SetInt("EnergyLiving", m_livingRoomEnergy);
		PlayerPrefs.SetInt("EnergyKitchen", m_kitchenEnergy);
		PlayerPrefs.SetInt("EnergyBathroom", m_bathRoomEnergy);
		PlayerPrefs.SetInt("EnergyBedroom", m_bedRoomEnergy);
		PlayerPrefs.SetInt("EnergyCleanness", m_cleannesEnergy);
		PlayerPrefs.SetInt("EnergyHealth", m_healthEnergy);
		// LeftToSleep later tells CheckAfterBreak whether to raise bedroom energy for the time
		// away or keep it decaying.
		if (ConstSet.isSleeping)
		{
			PlayerPrefsX.SetBool("LeftToSleep", true);
		}
		else
		{
			PlayerPrefsX.SetBool("LeftToSleep", false);
		}
	}

	public void SaveOnExit ()
	{
		SaveEnergies();
		// Stores the exit time as DateTime.ToBinary in string form, because PlayerPrefs has no
		// long type; CheckAfterBreak parses it back.
		PlayerPrefs.SetString("OldExitTime", DateTime.Now.ToBinary().ToString());
		// Flushes to disk right away, since the app may be killed while it is paused.
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Disabling or destroying the object also stores the energies and the exit timestamp.
	/// </summary>
	void OnDisable()
	{
		SaveOnExit();
	}



	void Start()
	{
		Debug.Log(" ***************** Start ENERGY CONTROLLER ****************** ");
		gameStarting = false;
		// Timer first runs after one second and then repeats every second.
		InvokeRepeating("Timer", 1, 1);

		// Must run before the two flags below are cleared, because it reads them to detect a
		// mini-game that was left or finished.
		CheckAfterBreak();
        ConstSet.startedMiniGame = false;
        ConstSet.finishedMiniGame = false;
    }

	void CheckAfterBreak()
	{

		Debug.Log(" ***************** CheckAfterBreak ****************** ");

		nowTime = DateTime.Now;
		// Saves the entry time for other readers and is written on every start and every resume.
		PlayerPrefs.SetString("EnterTime", DateTime.Now.ToBinary().ToString());

		// When no exit time has been stored, the current time is used, so on a first launch
		// timeDiff is about zero and nothing decays.
		tOldExitTime = System.Convert.ToInt64(PlayerPrefs.GetString("OldExitTime", DateTime.Now.ToBinary().ToString()));
		oldTime = DateTime.FromBinary(tOldExitTime);


		// Example: 600 seconds away with t_downKitchenE = 20 gives kitchen -30, and with
		// t_downBathE = 20 gives bathroom -15 (600 / 40).
		timeDiff = nowTime.Subtract(oldTime);


		// Only one branch runs; living room energy decays for time away only in the final else
		// branch, so mini-game and brushing returns leave it unchanged.
		if (ConstSet.startedMiniGame && !ConstSet.finishedMiniGame)
		{
			// izasao je iz aplikacije dok je mini igra bila ucitana
			ConstSet.fromMiniGames = true;
			Debug.Log("PALI FULL SCREEN MINI GAMES NIJE ZAVRSENA IGRA");

			ControlFlow.GetComponent<ControlFlow>().FullScreenMiniGames();

		}
		else if (ConstSet.finishedMiniGame)
		{
			// za svaku odigranu mini igru lik dobija 10 living energije, a gubi po 3 kitchen i bedroom energije
			ConstSet.fromMiniGames = true;
			// Example: miniGamesCounter = 2 gives kitchen -6, bedroom -6 and living +20, and the
			// living gain also adds XP through ChangeEnergyLivingRoom.
			ChangeEnergyKitchen(-ConstSet.miniGamesCounter * 3);
			ChangeEnergyBedroom(-ConstSet.miniGamesCounter * 3);
			ChangeEnergyLivingRoom(ConstSet.miniGamesCounter * 10);


			// Coins earned in mini-games are read and the stored count is reset to 0, so they are
			// added to the coin controller only once.
			ConstSet.coinsfromminigames = PlayerPrefs.GetInt("brojKoina", 0);
			PlayerPrefs.SetInt("brojKoina", 0);

			Camera.main.GetComponent<MediatorAnimatorController>().ControlCoins.GetComponent<CoinsController>().IncreaseCoins(ConstSet.coinsfromminigames);
			Debug.Log("ConstSet.coinsfromminigames : " + ConstSet.coinsfromminigames);


			//aktiviraj full screen panel sa poenima za mini igre
			ControlFlow.GetComponent<ControlFlow>().FullScreenMiniGames();
		}
		else if (ConstSet.fromBrushingRoom)
		{
			Debug.Log("******** energy controller else if(ConstSet.fromBrushingRoom)");
			ControlFlow.GetComponent<ControlFlow>().ActivateBathRoom();
			ConstSet.fromBrushingRoom = false;
		}
		else
		{
			ConstSet.fromMiniGames = false;
			ChangeEnergyLivingRoom(-((int)timeDiff.TotalSeconds / t_downLivingE));
		}

		// The elapsed seconds are cast to int before integer division, so a remainder shorter than
		// one period produces no drop.
		ChangeEnergyKitchen(-((int)timeDiff.TotalSeconds / t_downKitchenE));
		ChangeEnergyBathroom(-((int)timeDiff.TotalSeconds / ( 2 * t_downBathE )));

		// da li je lik ostavljen da spava pre izlaska
		if (!PlayerPrefsX.GetBool("LeftToSleep", false))  // nije spavao pre izlaska
		{
			Debug.Log("nije prethodno ostavljen da spava");

			//samo nastavlja pad bedroom energije
			int a = ((int)timeDiff.TotalSeconds / t_downBedE);
			// startedMiniGame can still be true here, because CheckAll and CheckLiving clear it
			// only at the end of this method.
			if (ConstSet.startedMiniGame && !ConstSet.finishedMiniGame)
			{
				// nezavrsena mini igra trosi jos 3 energije
				a = a + 3;
			}



			ChangeEnergyBedroom(-a);

			// ako nije aktivan full screen, dijalog ili mini igra, aktivira se dnevna soba
			if (!ConstSet.fullScreenActive && !ConstSet.dialogActive && !ConstSet.startedMiniGame && !ConstSet.fromBrushingRoomForControlFlow)
			{
				Debug.Log("Activate Living");
				ControlFlow.GetComponent<ControlFlow>().ActivateLivingRoom();
			}

		}
		else   // spavao pre izalska 
		{
			Debug.Log("jeste prethodno ostavljen da spava");

			// Example: 1000 seconds asleep with t_upBedE = 20 gives +50; clamping in
			// ChangeEnergyBedroom stops the value at 100.
			int timeSpent = (int)timeDiff.TotalSeconds / t_upBedE;
			ChangeEnergyBedroom(timeSpent);
			// The character stays asleep until bedroom energy is full; otherwise isSleeping is set
			// true again so Timer keeps raising it.
			if (m_bedRoomEnergy > 99)
			{
				ConstSet.isSleeping = false;
			}
			else
			{
				ConstSet.isSleeping = true;
			}
			ControlFlow.GetComponent<ControlFlow>().ActivateBedRoom();
		}

		// Uses the same 2 * t_downBathE period as the bathroom decay above, matching the
		// alternating per-second decay.
		ChangeEnergyCleanness(-((int)timeDiff.TotalSeconds / ( 2 * t_downBathE ) ));

		// ako je odsustvo bilo duze od jednog dana
		if ((int)timeDiff.TotalHours > 23)
		{
			ChangeEnergyHealth(-100);
		}
		
		CheckAll();
	}

	// proveravamo stanja lika

	void CheckAll()
	{
		// Each check sets its ConstSet flags from the current values, and CheckLiving also clears
		// the mini-game state.
		CheckLiving();
		CheckKitchen();
		CheckBathroom();
		CheckBedroom();
		CheckHealth();
		CheckCleanness();

		
		// Played after every flag has been refreshed.
		AnimController.AnimCtrl.PlayDefaultAnimation();
	}

	void CheckLiving()
	{
		if (m_livingRoomEnergy < 10)
		{
			ConstSet.isBored = true;
		}
		else
		{
			ConstSet.isBored = false;
		}

		// Any change to living room energy also resets the mini-game flags and counter.
		ConstSet.startedMiniGame = false;
		ConstSet.finishedMiniGame = false;
		ConstSet.miniGamesCounter = 0;
	}

	void CheckKitchen()
	{
		// Below 20 the character counts as hungry; the other needs use a limit of 10.
		if (m_kitchenEnergy < 20)
		{
			ConstSet.isHungry = true;
		}
		else
		{
			ConstSet.isHungry = false;
		}
	}

	void CheckBathroom()
	{
		// Two levels: below 10 the character urgently needs the toilet, and below 25 it can use
		// the toilet.
		if (m_bathRoomEnergy < 10)
		{
			ConstSet.isGonnaPiss = true;
		}
		else
		{
			ConstSet.isGonnaPiss = false;
		}


		if (m_bathRoomEnergy < 25)
		{
			ConstSet.canPiss = true;
		}
		else
		{
			ConstSet.canPiss = false;
		}


		// Flies appear when cleanness is below 20 and stay hidden while a bath is running.
		if (m_cleannesEnergy < 20 && !ConstSet.bathingOn)
		{
			fliesHolder.SetActive(true);
		}
		else
		{
			fliesHolder.SetActive(false);
		}
	}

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
		// The character wakes when bedroom energy reaches 100, which also stops loop sound 20.
		if (m_bedRoomEnergy >= 100 && ConstSet.isSleeping)
		{
			ConstSet.isSleeping = false;
			SoundController.sc.StopLoopSound(20);
			AnimController.AnimCtrl.PlayDefaultAnimation();
		}
	}
	

	void CheckHealth()
	{
		// Health must fall below 3 for the character to be sick; in practice this follows the -100
		// from a long absence.
		if (m_healthEnergy < 3)
		{
			ConstSet.isSick = true;
		}
		else
		{
			ConstSet.isSick = false;
		}
		// The marker key makes this grant happen only once: the first time the character is sick,
		// entry 2 of the four-entry potion count array goes up by one.
		if (!PlayerPrefs.HasKey("firstTimeSick") && ConstSet.isSick)
		{
			PlayerPrefs.SetString("firstTimeSick", "sss");
			// This empty array is replaced at once by the array loaded on the next line.
			int[] posedovaneNamirnicePotions = new int[4];

			posedovaneNamirnicePotions = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);

			posedovaneNamirnicePotions[2]++;
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", posedovaneNamirnicePotions);
		}
	}

	void CheckCleanness()
	{
		if (m_cleannesEnergy < 20)
		{
			ConstSet.isDirty = true;
		}
		else
		{
			ConstSet.isDirty = false;
		}

		if (ConstSet.isDirty)
		{
			//objekat u kome se nalaze deco su objekti sa malim mrljama
			DirtyHolder.gameObject.SetActive(true);
			// mrlje su vidljivije sto je cistoca manja
			float alpha = -0.015f * m_cleannesEnergy + 0.3f;

			// While bathing, the stain colours are left as they are, though the holder stays
			// active while isDirty is true.
			if (!ConstSet.bathingOn)
			{
				for (int i = 0; i < DirtyHolder.childCount; i++)
				{
					DirtyHolder.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
				}
			}
		}

		else
		{
			DirtyHolder.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Runs every frame; a change in any energy, from Timer, CheckAfterBreak or a potion, is
	/// animated here with one bar move and one CheckAll.
	/// </summary>
	void Update()
	{
		// Because this compares the sum, a bathroom drop and an equal cleanness gain in the same
		// frame cause no update.
		if (tempBath != m_bathRoomEnergy + m_cleannesEnergy)
		{
			if (tempBath < m_bathRoomEnergy + m_cleannesEnergy)
			{
				GrowthAnimBathroom();
			}
			// The cache is updated before the bar coroutine starts, so this block runs only once
			// for each change.
			tempBath = m_bathRoomEnergy + m_cleannesEnergy;

			SetBarLevelBathroom();
			CheckAll();
		}

		if (tempLiving != m_livingRoomEnergy)
		{
			if (tempLiving < m_livingRoomEnergy)
			{

				GrowthAnimLiving();

			}
			tempLiving = m_livingRoomEnergy;

			SetBarLevelLiving();
			CheckAll();
		}

		if (tempKitchen != m_kitchenEnergy)
		{
			if (tempKitchen < m_kitchenEnergy)
			{

				GrowthAnimKitchen();

			}
			tempKitchen = m_kitchenEnergy;

			SetBarLevelKitchen();
			CheckAll();
		}

		if (tempBed != m_bedRoomEnergy)
		{
			if (tempBed < m_bedRoomEnergy)
			{

				GrowthAnimBedroom();

			}
			tempBed = m_bedRoomEnergy;

			SetBarLevelBedroom();
			CheckAll();
		}
	}

	// izvrsava se svake sekunde
	void Timer()
	{
		// Called every second by InvokeRepeating from Start.
		t_counterLiving++;
		t_counterKitchen++;
		t_counterBath++;
		t_counterBed++;

		// While fondling, living room energy rises instead of falling. Each step gives 1 XP here
		// plus the XP from ChangeEnergyLivingRoom, which is 0 when the value is already at 100.
		if (ConstSet.isFondling)
		{
			if (t_counterLiving >= t_upLivingE)
			{

				t_counterLiving = 0;
				ChangeEnergyLivingRoom(1);
				lc.AddXP(1);
			}
		}
		else
		{
			if (t_counterLiving >= t_downLivingE)
			{
				t_counterLiving = 0;
				ChangeEnergyLivingRoom(-1);
			}
		}

		if (t_counterKitchen >= t_downKitchenE)
		{
			t_counterKitchen = 0;
			ChangeEnergyKitchen(-1);
		}

		// Example with t_downBathE = 20: bathroom -1 at 20 s, cleanness -1 at 40 s, bathroom -1 at
		// 60 s, and so on.
		if (t_counterBath >= t_downBathE)
		{

			t_counterBath = 0;

			// naizmenicno se smanjuju cistoca i kupatilo
			if (!ConstSet.bathingOn)
			{
				cleannessOrBathRoom = !cleannessOrBathRoom;
				if (cleannessOrBathRoom)
				{
					ChangeEnergyBathroom(-1);
				}
				else
				{
					ChangeEnergyCleanness(-1);
				}
			}
			else
			{
				// During a bath neither value decays; only the bathroom flags and the flies are
				// refreshed.
				CheckBathroom();
			}
		}


		// A sleeping character gains bedroom energy every t_upBedE seconds; an awake one loses it
		// every t_downBedE seconds.
		if (ConstSet.isSleeping)
		{
			if (t_counterBed >= t_upBedE)
			{
				
				t_counterBed = 0;
				ChangeEnergyBedroom(1);
			}
		}
		else
		{
			if (t_counterBed >= t_downBedE)
			{
				
				t_counterBed = 0;
				ChangeEnergyBedroom(-1);
			}
		}
		
	}

	/// <summary>
	/// Read-only accessors for other components; health has no getter.
	/// </summary>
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
	/// Adds amount and clamps the result to 0..100. When the value would exceed 100, amount is
	/// recomputed as the real gain, so XP equals that gain: from 95, +10 gives 100 and 5 XP.
	/// </summary>
	public void ChangeEnergyLivingRoom(int amount)
	{
		int temp = m_livingRoomEnergy;
		m_livingRoomEnergy += amount;
		if (m_livingRoomEnergy < 0)
		{
			m_livingRoomEnergy = 0;
		}
		if (m_livingRoomEnergy > 100)
		{
			m_livingRoomEnergy = 100;

			amount = 100 - temp;
		}

		// Losses never cost XP.
		if (amount > 0)
		{
			lc.AddXP(amount);
		}

		// Updates the icon text and flags at once, while the bar is moved later when Update sees
		// the changed value.
		SetPercLiving();
		CheckLiving();
	}

	public void ChangeEnergyKitchen(int amount)
	{
		int temp = m_kitchenEnergy;
		m_kitchenEnergy += amount;
		if (m_kitchenEnergy < 0)
		{
			m_kitchenEnergy = 0;
		}
		if (m_kitchenEnergy > 100)
		{
			m_kitchenEnergy = 100;
			amount = 100 - temp;
		}

		if (amount > 0)
		{
			lc.AddXP(amount);
		}

		SetPercKitchen();
		CheckKitchen();
	}

	/// <summary>
	/// Clamped to 0..50; from 40, +50 gives 50 and 10 XP.
	/// </summary>
	public void ChangeEnergyBathroom(int amount)
	{
		int temp = m_bathRoomEnergy;
		m_bathRoomEnergy += amount;
		if (m_bathRoomEnergy < 0)
		{
			m_bathRoomEnergy = 0;
		}
		if (m_bathRoomEnergy > 50)
		{
			m_bathRoomEnergy = 50;
			amount = 50 - temp;
		}

		if (amount > 0)
		{
			lc.AddXP(amount);
		}

		SetPercBathroom();
		CheckBathroom();
	}



	public void ChangeEnergyBedroom(int amount)
	{
		int temp = m_bedRoomEnergy;
		m_bedRoomEnergy += amount;
		if (m_bedRoomEnergy < 0)
		{
			m_bedRoomEnergy = 0;
		}
		if (m_bedRoomEnergy > 100)
		{
			m_bedRoomEnergy = 100;
			amount = 100 - temp;
		}

		if (amount > 0)
		{
			lc.AddXP(amount);
		}

		SetPercBedroom();
		CheckBedroom();
	}

	/// <summary>
	/// Clamped to 0..50 like bathroom; it refreshes the shared bathroom text, because that text
	/// shows the sum of both values.
	/// </summary>
	public void ChangeEnergyCleanness(int amount)
	{
		int temp = m_cleannesEnergy;
		m_cleannesEnergy += amount;
		if (m_cleannesEnergy < 0)
		{
			m_cleannesEnergy = 0;
		}
		if (m_cleannesEnergy > 50)
		{
			m_cleannesEnergy = 50;
			amount = 50 - temp;
		}

		if (amount > 0)
		{
			lc.AddXP(amount);
		}

		SetPercBathroom();
		CheckCleanness();
	}

	public void ShitTaken()
	{
		// Adding 50 always fills bathroom energy to its cap of 50, whatever its current value.
		ChangeEnergyBathroom(50);
	}


	/// <summary>
	/// Clamped to 0..100 with no XP, unlike the room energies.
	/// </summary>
	public void ChangeEnergyHealth(int amount)
	{
		m_healthEnergy += amount;


		if (m_healthEnergy < 0)
		{
			m_healthEnergy = 0;
		}
		if (m_healthEnergy > 100)
		{
			m_healthEnergy = 100;
		}

		CheckHealth();
	}


	public void PopioPotionEnergijaSpavanje()
	{
		// The effect and the sound play only when the scene with build index 1 is active; the
		// energy change below runs in any scene.
		if (SceneManager.GetActiveScene().buildIndex == 1)
		{
			// popio je potion u glavnoj sceni

			Camera.main.GetComponent<MediatorAnimatorController>().EfekatEnergy.gameObject.SetActive(true);
			SoundController.sc.PlaySound(58);
		}

		// Sets the value directly instead of calling ChangeEnergyBedroom, so XP is a fixed 20 and
		// the value is saved at once.
		m_bedRoomEnergy = 100;
		lc.AddXP(20);
		ConstSet.isTired = false;
		PlayerPrefs.SetInt("EnergyBedroom", m_bedRoomEnergy);
		// Wakes the character if it was asleep, because bedroom energy is now 100.
		CheckBedroom();
		AnimController.AnimCtrl.PlayDefaultAnimation();
	}

	public void PopioPotionHungry()
	{
		if (SceneManager.GetActiveScene().buildIndex == 1)
		{
			Camera.main.GetComponent<MediatorAnimatorController>().EfekatHungry.gameObject.SetActive(true);
			SoundController.sc.PlaySound(58);
		}
		// Sets kitchen energy straight to 0, so the character is hungry at once.
		ConstSet.isHungry = true;
		m_kitchenEnergy = 0;
		lc.AddXP(20);
		CheckKitchen();
		AnimController.AnimCtrl.PlayDefaultAnimation();
	}



	public void PopioPotionMax()
	{
		if (SceneManager.GetActiveScene().buildIndex == 1)
		{
			Camera.main.GetComponent<MediatorAnimatorController>().EfekatMax.gameObject.SetActive(true);
			SoundController.sc.PlaySound(58);
		}
		// Fills all four room energies and cleanness to their caps; health is left as it is.
		m_cleannesEnergy = 50;
		m_livingRoomEnergy = 100;
		m_kitchenEnergy = 100;
		m_bathRoomEnergy = 50;
		m_bedRoomEnergy = 100;
		lc.AddXP(20);

		CheckAll();
	}

	public void PopioPotionSize()
	{
		if (SceneManager.GetActiveScene().buildIndex == 1)
		{
			Camera.main.GetComponent<MediatorAnimatorController>().EfekatSize.gameObject.SetActive(true);
			SoundController.sc.PlaySound(58);
		}

		// cuva se nivo na kome je popijen potion
		PlayerPrefs.SetInt("sizePotionDrankOnLvl",ConstSet.level);


		ConstSet.size = 1;
		PlayerPrefs.SetInt("characterSize", ConstSet.size);
		// Moves the character to the position and scale used for size 1.
		ControlCharacterPositionAndScale.GetComponent<ControlCharacterPositionInRooms>().SwitchRoom(1);
	}



	// korutine za pomeranje bara koji pokazuje koliko je ostalo energije

	public void SetBarLevelLiving()
	{
		// Stopping the coroutine by name first means only one animation per bar runs at a time, so
		// a new value replaces one still in motion.
		StopCoroutine("SetBarLevelLivingCorout");
		StartCoroutine("SetBarLevelLivingCorout");
	}

	IEnumerator SetBarLevelLivingCorout()
	{
		float barLivingY = BarLiving.transform.localPosition.y;
		// Moves the bar's local y from where it is to energy / 100 in 50 equal steps at least 0.01
		// s apart. Example: from y 1.0 to energy 60 gives a step of -0.008.
		float diff = ((m_livingRoomEnergy * 0.01f) - barLivingY) / 50.0f;

		for (int i = 0; i < 50; i++)
		{
			yield return new WaitForSeconds(0.01f);
			barLivingY += diff;
			BarLiving.transform.localPosition = new Vector3(0, barLivingY);

			// The gradient is evaluated at the bar's height, so its colour follows the fill level
			// from 0 to 1.
			Color c = grad.Evaluate(barLivingY);
			// boja zavisi od nivoa energije
			BarLiving.GetComponent<SpriteRenderer>().color = c;
			BarLiving.GetChild(0).GetComponent<SpriteRenderer>().color = c;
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
		float diff = ((m_kitchenEnergy * 0.01f) - barKitchenY) / 50.0f;

		for (int i = 0; i < 50; i++)
		{
			yield return new WaitForSeconds(0.01f);
			barKitchenY += diff;
			BarKitchen.transform.localPosition = new Vector3(0, barKitchenY);


			Color c = grad.Evaluate(barKitchenY);
			BarKitchen.GetComponent<SpriteRenderer>().color = c;
			BarKitchen.GetChild(0).GetComponent<SpriteRenderer>().color = c;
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
		// Uses bathroom plus cleanness, so the target is still 0..1 even though each part only
		// reaches 50.
		float diff = (((m_bathRoomEnergy + m_cleannesEnergy) * 0.01f) - barBathroomY) / 50.0f;

		for (int i = 0; i < 50; i++)
		{
			yield return new WaitForSeconds(0.01f);
			barBathroomY += diff;
			BarBathroom.transform.localPosition = new Vector3(0, barBathroomY);


			Color c = grad.Evaluate(barBathroomY);
			BarBathroom.GetComponent<SpriteRenderer>().color = c;
			BarBathroom.GetChild(0).GetComponent<SpriteRenderer>().color = c;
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

		float diff = ((m_bedRoomEnergy * 0.01f) - barBedroomY) / 50.0f;

		for (int i = 0; i < 50; i++)
		{
			yield return new WaitForSeconds(0.01f);
			barBedroomY += diff;
			BarBedroom.transform.localPosition = new Vector3(0, barBedroomY);

			Color c = grad.Evaluate(barBedroomY);
			BarBedroom.GetComponent<SpriteRenderer>().color = c;
			BarBedroom.GetChild(0).GetComponent<SpriteRenderer>().color = c;
		}
	}

	// korutine za animaciju talasa kada energija raste

	public void GrowthAnimLiving()
	{
		// Restarts the wave if it is already playing, so the 2-second timer counts from the latest
		// gain.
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

	IEnumerator GrowthAnimLivingCoroutine()
	{
		// Plays the wave state from its start, holds Growth true for two seconds, then clears it.
		waveLivingRoom.GetComponent<Animator>().Play("talas1-copy-");
		waveLivingRoom.GetComponent<Animator>().SetBool("Growth", true);
		yield return new WaitForSeconds(2);
		waveLivingRoom.GetComponent<Animator>().SetBool("Growth", false);
	}

	IEnumerator GrowthAnimKitchenCoroutine()
	{
		waveKitchen.GetComponent<Animator>().Play("talas1-copy-");
		waveKitchen.GetComponent<Animator>().SetBool("Growth", true);
		yield return new WaitForSeconds(2);
		waveKitchen.GetComponent<Animator>().SetBool("Growth", false);
	}

	IEnumerator GrowthAnimBathroomCoroutine()
	{
		waveBathroom.GetComponent<Animator>().Play("talas1-copy-");
		waveBathroom.GetComponent<Animator>().SetBool("Growth", true);

		yield return new WaitForSeconds(2);
		waveBathroom.GetComponent<Animator>().SetBool("Growth", false);
	}

	IEnumerator GrowthAnimBedroomCoroutine()
	{
		waveBedroom.GetComponent<Animator>().Play("talas1-copy-");
		waveBedroom.GetComponent<Animator>().SetBool("Growth", true);
		yield return new WaitForSeconds(2);
		waveBedroom.GetComponent<Animator>().SetBool("Growth", false);
	}

	/// <summary>
	/// Toggles the percentage display of one room: param 0 shows it and starts the 2-second
	/// auto-hide, param 1 hides it and cancels the auto-hide. Any other value does nothing.
	/// </summary>
	public void ShowPercentages(ConstSet.Rooms roomType)
	{
		if (roomType== ConstSet.Rooms.LivingRoom)
		{
			if (IconAnimLiving.GetComponent<Animator>().GetInteger("param")==0)
			{
				IconAnimLiving.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercLiving");
				StartCoroutine("ShowPercLiving");
			}
			else if (IconAnimLiving.GetComponent<Animator>().GetInteger("param") == 1)
			{
				IconAnimLiving.GetComponent<Animator>().SetInteger("param", 0);
				StopCoroutine("ShowPercLiving");
			}
		}
		else if (roomType == ConstSet.Rooms.Kitchen)
		{
			if (IconAnimKitchen.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercKitchen");
				
				StartCoroutine("ShowPercKitchen");
			}
			else if (IconAnimKitchen.GetComponent<Animator>().GetInteger("param") == 1)
			{
				IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 0);
				StopCoroutine("ShowPercKitchen");

			}
		}
		else if (roomType == ConstSet.Rooms.BathRoom)
		{
			if (IconAnimBathroom.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercBath");

				StartCoroutine("ShowPercBath");
			}
			else if (IconAnimBathroom.GetComponent<Animator>().GetInteger("param") == 1)
			{
				IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 0);
				StopCoroutine("ShowPercBath");
			}
		}
		else if (roomType == ConstSet.Rooms.BedRoom)
		{
			if (IconAnimBedroom.GetComponent<Animator>().GetInteger("param") == 0)
			{
				IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 1);
				StopCoroutine("ShowPercBed");


				StartCoroutine("ShowPercBed");
			}
			else if (IconAnimBedroom.GetComponent<Animator>().GetInteger("param") == 1)
			{
				IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 0);
				StopCoroutine("ShowPercBed");
			}
		}
	}



	// procenti se sakrivaju posle 2 sekunde

	IEnumerator ShowPercLiving()
	{
		// Hides the percentage after two seconds unless ShowPercentages has already stopped this
		// coroutine.
		yield return new WaitForSeconds(2);
		IconAnimLiving.GetComponent<Animator>().SetInteger("param", 0);
	}

	IEnumerator ShowPercKitchen()
	{
		yield return new WaitForSeconds(2);
		IconAnimKitchen.GetComponent<Animator>().SetInteger("param", 0);
	}

	IEnumerator ShowPercBath()
	{
		yield return new WaitForSeconds(2);
		IconAnimBathroom.GetComponent<Animator>().SetInteger("param", 0);
	}

	IEnumerator ShowPercBed()
	{
		yield return new WaitForSeconds(2);
		IconAnimBedroom.GetComponent<Animator>().SetInteger("param", 0);
	}

	// upisuje procente energije u tekst ikonica
	void SetPercLiving()
	{
		// Two TextMesh children under child 1 get the same text.
		IconAnimLiving.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_livingRoomEnergy.ToString() + "%";
		IconAnimLiving.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_livingRoomEnergy.ToString() + "%";
	}

	void SetPercKitchen()
	{
		IconAnimKitchen.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_kitchenEnergy.ToString() + "%";
		IconAnimKitchen.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_kitchenEnergy.ToString() + "%";
	}

	void SetPercBathroom()
	{
		IconAnimBathroom.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = (m_bathRoomEnergy + m_cleannesEnergy).ToString() + "%";
		IconAnimBathroom.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = (m_bathRoomEnergy + m_cleannesEnergy).ToString() + "%";
		Debug.Log("bathroom energy : " + m_bathRoomEnergy + " cleanness energy : " + m_cleannesEnergy);
	}

	void SetPercBedroom()
	{
		IconAnimBedroom.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = m_bedRoomEnergy.ToString() + "%";
		IconAnimBedroom.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = m_bedRoomEnergy.ToString() + "%";
	}

	// racuna za koliko sekundi ce svaka energija pasti na nulu i zakazuje notifikacije
	public void ScheduleNotifications()
	{
		// Seconds until each energy reaches zero at its awake decay rate. Example: kitchen 40 with
		// t_downKitchenE = 20 gives 800 s.
		int timeBed = m_bedRoomEnergy * t_downBedE;
		int timeLiving = m_livingRoomEnergy * t_downLivingE;
		int timeKitchen = m_kitchenEnergy * t_downKitchenE;
		// Bathroom and cleanness each fall every 2 * t_downBathE seconds, hence the factor 2.
		int timeBath = m_bathRoomEnergy * t_downBathE * 2;
		int timeDirty = m_cleannesEnergy * t_downBathE * 2;

	
		// Seconds of sleep until bedroom energy is full.
		int timeForBedUp = (100 - m_bedRoomEnergy) * t_upBedE;
		// One day in seconds, which is the length of absence that CheckAfterBreak treats as making
		// the character sick.
		int timeDay = 60 * 60 * 24;

		// Any negative result is set to 0 before scheduling.
		if (timeBed < 0)
		{
			timeBed = 0;
		}
		if (timeLiving < 0)
		{
			timeLiving = 0;
		}
		if (timeKitchen < 0)
		{
			timeKitchen = 0;
		}
		if (timeBath < 0)
		{
			timeBath = 0;
		}
		if (timeDirty < 0)
		{
			timeDirty = 0;
		}
		if (timeForBedUp < 0)
		{
			timeForBedUp = 0;
		}

		// isSleeping is passed so the notification controller knows whether bedroom energy is
		// rising or falling.
		ControlNotif.GetComponent<ControlNotifications>().ScheduleNotifications(ConstSet.isSleeping, timeForBedUp, timeBed, timeLiving, timeKitchen, timeBath, timeDirty, timeDay);
	}

	/// <summary>
	/// Forwards to the notification controller to cancel what was scheduled.
	/// </summary>
	public void CancelNotifications()
	{
		ControlNotif.GetComponent<ControlNotifications>().CancelNotifications();
	}
}
