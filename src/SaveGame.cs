/*
 * Keeps the player's progress in PlayerPrefs and copies it to and from a binary snapshot. Save and
 * GetPlayerData build a fresh PlayerData, have it read the PlayerPrefs keys it knows, and
 * serialize it either to persistentDataPath/playerInfo.dat or to a byte array. Load and
 * SetPlayerData deserialize such a snapshot through PlayerDataBinder, keep it in loadovani_podaci,
 * and then write its fields back to PlayerPrefs through Zapamti_U_PP. PodesiLoadSaveEkranNaPocetku
 * scans numbered playerInfoN.dat files and stores only a summary of each: level, coins, save time
 * and device name. The static control field keeps one instance alive across scene loads, and the
 * static dodatoVremeSesije carries a realtime mark between saves so that each stretch of app time
 * is counted once.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class SaveGame : MonoBehaviour 
{
	/// <summary>
	/// Singleton slot. The first SaveGame to wake claims it and survives scene loads, and any later
	/// copy destroys itself in Awake.
	/// </summary>
	public static SaveGame control = null;
	/// <summary>
	/// Path of the last save file handled. Save appends it to persistentDataPath, so at that point
	/// it must hold the relative form that starts with a slash.
	/// </summary>
	string putanja;
	/// <summary>
	/// Snapshot last deserialized by Load, SetPlayerData or the slot scan. Zapamti_U_PP and
	/// Zapamti_U_PPNaPocetku write from it. Until something is loaded it is an empty PlayerData
	/// holding field initial values.
	/// </summary>
	PlayerData loadovani_podaci=new PlayerData();
	/// <summary>
	/// Slot number of the numbered save file being summarized. PlayerData uses it as the suffix of
	/// the summary keys, and CallBackSnimljenFajlOsvezi reuses it as the upper bound of a rescan.
	/// </summary>
	public static int brojZaUcitavanjeVremenaFajla;
	/// <summary>
	/// Time.realtimeSinceStartup at the previous Setuj_Podatke call. It is static so it carries
	/// across the separate PlayerData instances, and it starts at 0 for the first save of a run.
	/// </summary>
	static float dodatoVremeSesije;

	/// <summary>
	/// Keeps one persistent instance. The first SaveGame sets control and is marked
	/// DontDestroyOnLoad, and any other SaveGame that wakes later destroys its own GameObject.
	/// </summary>
	void Awake() 
	{	
		if (control==null) 
		{
			DontDestroyOnLoad(gameObject);
			control=this;
			if(Application.loadedLevel==1)
			{
				
			}
		} 
		else if (control != this)
		{
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// When false, Save returns without touching the file. Load, GetPlayerData and SetPlayerData do
	/// not check it.
	/// </summary>
	public bool dozvoljeno_saveovanje=true;

	/// <summary>
	/// Limits deserialization to PlayerData. Any type name other than PlayerData's full name throws
	/// SerializationException, which aborts Deserialize before the caller's cast. assemblyName is
	/// not checked, so only the type name decides.
	/// </summary>
	sealed class PlayerDataBinder : SerializationBinder
	{
		public override System.Type BindToType(string assemblyName, string typeName)
		{
			if (typeName==typeof(PlayerData).FullName)
			{
				return typeof(PlayerData);
			}
			throw new SerializationException("Nedozvoljen tip: "+typeName);
		}
	}

	/// <summary>
	/// Flat snapshot of every persisted value. BinaryFormatter serializes all of its fields,
	/// private ones included. Setuj_Podatke fills it from PlayerPrefs, Zapamti_U_Player_Prefs
	/// writes all of it back, and Zapamti_U_Player_PrefsNaPocetku writes only a per-slot summary.
	/// The array sizes declared here are the lengths Setuj_Podatke asks for when reading.
	/// </summary>
	[System.Serializable]
	class PlayerData //PODACI KOJI SE U PLAYER PREFPSE KEŠIRAJU
	{
		public string DeviceID;
		/// <summary>
		/// DateTime.Now.ToBinary as decimal text, set at save time. It is copied into the slot
		/// summary under a VremeCuvanja key.
		/// </summary>
		public string vremeFajla;
		/// <summary>
		/// Read from the Sesija key and written back to it unchanged.
		/// </summary>
		int sesija;
		/// <summary>
		/// Accumulated seconds of app use. See dodatoVremeSesije for how each save adds to it.
		/// </summary>
		public float ukupnoVremeUApplikaciji;
		public int br_xp;
		public int lvl_igraca;
		public int brojKoina;
		public int	coinsCount;
		
		public string jezik;
		public int setovan_indeks_jezik_a; //-1 ne pita za pocetak jezika, >=0 je setovan indeks jezika
		public int language_eclipse;//0 nula nul dijalog prikazan, 1 prikazan i energija se vec vratila
		public int langIndex;
		/// <summary>
		/// Read and written with the PlayerPrefsX bool helpers rather than a plain int key.
		/// </summary>
		bool LeftToSleep;
		int soundOn;
		int NotificationOn;
		int widgetOn;
		bool TutorialShown;
		int characterSize;
		int brojacInvajtova;
		int zapratio_rusko_govno_korutina;
		int subscribovaoYouTube;
		int lajkovao;
		int lajkovao_2;
		int shareovao;
		int tvitovao;
		int zapratio;
		int inviteovao;
		int subscribeovao;
		int EnergyLiving;	//energija za sobu
		int EnergyKitchen;
		int EnergyBathroom;
		int EnergyBedroom;
		int EnergyCleanness;//cistoca je medju sobama
		int EnergyHealth;
		bool razboleosenekad;
		

		bool NotifDijalogPrikazan;
		bool PrikazaoMic;
		
		int fullGame;


		public int defaultna_vrednost=(-987654321);
		/// <summary>
		/// Four counts, stored together as one int array under kolicinaNamirnicaPotions.
		/// </summary>
		int[] kolicinaNamirnicaPotions=new int[4];


		int ScoreZaSmash;
		int SkorZaFlappy;
		int ScoreZaSpikes;
		int SkorZaSnake;
		int ScoreZaWatchOut;
		int ScoreZaJump;
		int ScoreZaCatchtheFood;
		int DentistSceneEnterNumber;
		
		/// <summary>
		/// Fifty progress values, stored together as one int array under progresiAchievementa.
		/// </summary>
		int [] progresiAchievementa=new int[50];

		int activateBrushHand;
		int	activateGreenThingHand;
		int activateDrillHand;
		int	activateSuctionHand;

		int livingActive0;//-ecity levels- 0 nista, 1 neki izgubio, 2 igrao, 3 igrao, 4master
		int livingActive1;
		int livingActive2;
		int livingActive3;
		int livingActive4;
		/// <summary>
		/// Per-item flags for each group. The declared length is how many entries Setuj_Podatke
		/// requests. For example, LivingSeen2 is read as 20 flags.
		/// </summary>
		bool[] LivingSeen0=new bool[5];
		bool[] LivingSeen1=new bool[5];
		bool[] LivingSeen2=new bool[20];
		bool[] LivingSeen3=new bool[20];
		bool[] LivingSeen4=new bool[20];
		
		
		
		bool[] boughtLiving0=new bool[5];
		bool[] boughtLiving1=new bool[5];
		bool[] boughtLiving2=new bool[20];
		bool[] boughtLiving3=new bool[20];
		bool[] boughtLiving4=new bool[20];

		/// <summary>
		/// Ints for living group 2 only. They are stored as separate keys, colorActiveLivingC2E0
		/// through colorActiveLivingC2E19.
		/// </summary>
		int [] colorActiveLivingC2E=new int[20];
		
		int kitchenActive0;	int kitchenActive1;	int kitchenActive2;
		int kitchenActive3;	int kitchenActive4;	int kitchenActive5;

		
		bool[] KitchenSeen0=new bool[10];
		bool[] KitchenSeen1=new bool[10];
		bool[] KitchenSeen2=new bool[20];
		bool[] KitchenSeen3=new bool[20];
		bool[] KitchenSeen4=new bool[20];
		bool[] KitchenSeen5=new bool[10];
		
		bool[] boughtKitchen0=new bool[10];
		bool[] boughtKitchen1=new bool[10];
		bool[] boughtKitchen2=new bool[20];
		bool[] boughtKitchen3=new bool[20];
		bool[] boughtKitchen4=new bool[20];
		bool[] boughtKitchen5=new bool[10];
		
		int bathActive0;
		int bathActive1; 
		int bathActive2; 
		int bathActive3; 
		int bathActive4;
		
		bool[] BathroomSeen0=new bool[10];
		bool[] BathroomSeen1=new bool[10];
		bool[] BathroomSeen2=new bool[4];
		bool[] BathroomSeen3=new bool[20];
		bool[] BathroomSeen4=new bool[20];
		
		bool[] boughtBathroom0=new bool[10];
		bool[] boughtBathroom1=new bool[10];
		bool[] boughtBathroom2=new bool[4];
		bool[] boughtBathroom3=new bool[20];
		bool[] boughtBathroom4=new bool[20];
		int [] colorActiveBathC2E=new int[4];
		

		int bedroomActive0;	int bedroomActive1;	int bedroomActive2;
		int bedroomActive3;	int bedroomActive4;	int bedroomActive5;

		bool[] BedroomSeen0=new bool[10];
		bool[] BedroomSeen1=new bool[10];
		bool[] BedroomSeen2=new bool[10];
		bool[] BedroomSeen3=new bool[20];
		bool[] BedroomSeen4=new bool[20];
		bool[] BedroomSeen5=new bool[20];
		
		bool[] boughtBedroom0=new bool[10];
		bool[] boughtBedroom1=new bool[10];
		bool[] boughtBedroom2=new bool[10];
		bool[] boughtBedroom3=new bool[20];
		bool[] boughtBedroom4=new bool[20];
		bool[] boughtBedroom5=new bool[20];
		


		
		
		
		int costumeSelected;
		int characterActive0;int characterActive1;int characterActive2;
		int characterActive3;int characterActive4;int characterActive5;
		

		/// <summary>
		/// The per-group sizes are 28, 31, 17, 49, 15 and 1. The same sizes repeat in
		/// boughtCharacter and colorActiveCharacter, and each array is read at its own length.
		/// </summary>
		bool[] characterSeen0=new bool[28];
		bool[] characterSeen1=new bool[31];
		bool[] characterSeen2=new bool[17];
		bool[] characterSeen3=new bool[49];
		bool[] characterSeen4=new bool[15];
		bool[] characterSeen5=new bool[1];
		
		bool[] boughtCharacter0=new bool[28];
		bool[] boughtCharacter1=new bool[31];
		bool[] boughtCharacter2=new bool[17];
		bool[] boughtCharacter3=new bool[49];
		bool[] boughtCharacter4=new bool[15];
		bool[] boughtCharacter5=new bool[1];
		
		int [] colorActiveCharacterC0E=new int[28];
		int [] colorActiveCharacterC1E=new int[31];
		int [] colorActiveCharacterC2E=new int[17];
		int [] colorActiveCharacterC3E=new int[49];
		int [] colorActiveCharacterC4E=new int[15];
		int [] colorActiveCharacterC5E=new int[1];


		/// <summary>
		/// Fills the snapshot from live PlayerPrefs. It first asks EnergyControler to run
		/// SaveEnergies, and SendMessage runs that synchronously, so the Energy keys read at the
		/// end hold current values. As a side effect it updates and flushes the stored total app
		/// time.
		/// </summary>
		public void Setuj_Podatke()
		{
			Debug.Log("setuj podatke pozvano");
			// When no active EnergyControler exists, the Energy keys keep their last stored values
			// or fall back to the defaults below.
			if (GameObject.Find("EnergyControler")!=null)
			{
				GameObject.Find("EnergyControler").SendMessage("SaveEnergies");
			}
			DeviceID=SystemInfo.deviceName;
			Debug.Log("!!!!! NEIMPLEMENTIRANO !!!!!!");

			// The ToBinary value is kept as text so it fits a string key.
			vremeFajla=	System.DateTime.Now.ToBinary().ToString ();
			sesija=PlayerPrefs.GetInt("Sesija");
			ukupnoVremeUApplikaciji=PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji",0);
			// Adds only the realtime since the previous save. With a stored total of 500,
			// realtimeSinceStartup at 160 and a mark of 100, the total becomes 560 and the mark
			// moves to 160.
			ukupnoVremeUApplikaciji+=Time.realtimeSinceStartup-SaveGame.dodatoVremeSesije;
			SaveGame.dodatoVremeSesije=Time.realtimeSinceStartup;
			PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji",ukupnoVremeUApplikaciji);
			// Flushed here, so the new total is persisted even when GetPlayerData builds the
			// snapshot without writing a file.
			PlayerPrefs.Save();

			// Defaults apply when a key is missing. On a fresh install this gives experience 10,
			// level 1 and 0 coins.
			br_xp=PlayerPrefs.GetInt("experience",10);
			lvl_igraca=PlayerPrefs.GetInt("level",1);
			brojKoina=PlayerPrefs.GetInt("brojKoina",0);
			coinsCount=PlayerPrefs.GetInt("coinsCount",0);
			
			jezik=PlayerPrefs.GetString("language","Engleski");
			setovan_indeks_jezik_a=PlayerPrefs.GetInt("setovan_indeks_jezik_a",0);
			language_eclipse=PlayerPrefs.GetInt ("language_eclipse",0);
			langIndex=PlayerPrefs.GetInt ("langIndex",0);	
			LeftToSleep=PlayerPrefsX.GetBool("LeftToSleep",false);	
			
			characterSize=PlayerPrefs.GetInt("characterSize",1);
			
			
			// The presence of the key is the flag. The field is not set false here, but a new
			// PlayerData already starts false.
			if (PlayerPrefs.HasKey("firstTimeSick"))
			{
				razboleosenekad=true;//razlicito od default 
			}
			
			// These flags are stored as key presence rather than as a value.
			// Zapamti_U_Player_Prefs restores them by setting or deleting the key.
			if (PlayerPrefs.HasKey("NotifDijalogPrikazan"))
			{
				NotifDijalogPrikazan=true;
			}
			else
			{
				NotifDijalogPrikazan=false;
			}
			if (PlayerPrefs.HasKey("PrikazaoMic"))
			{
				PrikazaoMic=true;
			}
			else
			{
				PrikazaoMic=false;
			}
			
			// Any stored value other than 1 is normalized to 0.
			if (PlayerPrefs.GetInt("fullGame",0)==1)
			{
				fullGame=1;
			}
			else
			{
				fullGame=0;
			}


			livingActive0=PlayerPrefs.GetInt("livingActive0",0);
			livingActive1=PlayerPrefs.GetInt("livingActive1",0);
			livingActive2=PlayerPrefs.GetInt("livingActive2",0);
			livingActive3=PlayerPrefs.GetInt("livingActive3",0);
			livingActive4=PlayerPrefs.GetInt("livingActive4",0);
			
			// GetBoolArray is passed the field's declared length and false as its default, so the
			// declared sizes set how many entries are read.
			boughtLiving0=PlayerPrefsX.GetBoolArray("boughtLiving0",false,boughtLiving0.Length);
			boughtLiving1=PlayerPrefsX.GetBoolArray("boughtLiving1",false,boughtLiving1.Length);
			boughtLiving2=PlayerPrefsX.GetBoolArray("boughtLiving2",false,boughtLiving2.Length);
			boughtLiving3=PlayerPrefsX.GetBoolArray("boughtLiving3",false,boughtLiving3.Length);
			boughtLiving4=PlayerPrefsX.GetBoolArray("boughtLiving4",false,boughtLiving4.Length);
			
			LivingSeen0=PlayerPrefsX.GetBoolArray("LivingSeen0",false,LivingSeen0.Length);
			LivingSeen1=PlayerPrefsX.GetBoolArray("LivingSeen1",false,LivingSeen1.Length);
			LivingSeen2=PlayerPrefsX.GetBoolArray("LivingSeen2",false,LivingSeen2.Length);
			LivingSeen3=PlayerPrefsX.GetBoolArray("LivingSeen3",false,LivingSeen3.Length);
			LivingSeen4=PlayerPrefsX.GetBoolArray("LivingSeen4",false,LivingSeen4.Length);
			
			// One int key per index, each defaulting to 0. For example, index 3 reads
			// colorActiveLivingC2E3.
			for(int i=0;i<colorActiveLivingC2E.Length;i++)
			{
				colorActiveLivingC2E[i]=PlayerPrefs.GetInt("colorActiveLivingC2E"+i.ToString (),0);
			}
			

			kitchenActive0=PlayerPrefs.GetInt("kitchenActive0",0);
			kitchenActive1=PlayerPrefs.GetInt("kitchenActive1",0);
			kitchenActive2=PlayerPrefs.GetInt("kitchenActive2",0);
			kitchenActive3=PlayerPrefs.GetInt("kitchenActive3",0);
			kitchenActive4=PlayerPrefs.GetInt("kitchenActive4",0);
			kitchenActive5=PlayerPrefs.GetInt("kitchenActive5",0);
			
			boughtKitchen0=PlayerPrefsX.GetBoolArray("boughtKitchen0",false,boughtKitchen0.Length);
			boughtKitchen1=PlayerPrefsX.GetBoolArray("boughtKitchen1",false,boughtKitchen1.Length);
			boughtKitchen2=PlayerPrefsX.GetBoolArray("boughtKitchen2",false,boughtKitchen2.Length);
			boughtKitchen3=PlayerPrefsX.GetBoolArray("boughtKitchen3",false,boughtKitchen3.Length);
			boughtKitchen4=PlayerPrefsX.GetBoolArray("boughtKitchen4",false,boughtKitchen4.Length);
			boughtKitchen5=PlayerPrefsX.GetBoolArray("boughtKitchen5",false,boughtKitchen5.Length);
			
			KitchenSeen0=PlayerPrefsX.GetBoolArray("KitchenSeen0",false,KitchenSeen0.Length);
			KitchenSeen1=PlayerPrefsX.GetBoolArray("KitchenSeen1",false,KitchenSeen1.Length);
			KitchenSeen2=PlayerPrefsX.GetBoolArray("KitchenSeen2",false,KitchenSeen2.Length);
			KitchenSeen3=PlayerPrefsX.GetBoolArray("KitchenSeen3",false,KitchenSeen3.Length);
			KitchenSeen4=PlayerPrefsX.GetBoolArray("KitchenSeen4",false,KitchenSeen4.Length);
			KitchenSeen5=PlayerPrefsX.GetBoolArray("KitchenSeen5",false,KitchenSeen5.Length);
			
			bathActive0=PlayerPrefs.GetInt("bathActive0",0);
			bathActive1=PlayerPrefs.GetInt("bathActive1",0);
			bathActive2=PlayerPrefs.GetInt("bathActive2",0);
			bathActive3=PlayerPrefs.GetInt("bathActive3",0);
			bathActive4=PlayerPrefs.GetInt("bathActive4",0);
			
			boughtBathroom0=PlayerPrefsX.GetBoolArray("boughtBathroom0",false,boughtBathroom0.Length);
			boughtBathroom1=PlayerPrefsX.GetBoolArray("boughtBathroom1",false,boughtBathroom1.Length);
			boughtBathroom2=PlayerPrefsX.GetBoolArray("boughtBathroom2",false,boughtBathroom2.Length);
			boughtBathroom3=PlayerPrefsX.GetBoolArray("boughtBathroom3",false,boughtBathroom3.Length);
			boughtBathroom4=PlayerPrefsX.GetBoolArray("boughtBathroom4",false,boughtBathroom4.Length);
			
			BathroomSeen0=PlayerPrefsX.GetBoolArray("BathroomSeen0",false,BathroomSeen0.Length);
			BathroomSeen1=PlayerPrefsX.GetBoolArray("BathroomSeen1",false,BathroomSeen1.Length);
			BathroomSeen2=PlayerPrefsX.GetBoolArray("BathroomSeen2",false,BathroomSeen2.Length);
			BathroomSeen3=PlayerPrefsX.GetBoolArray("BathroomSeen3",false,BathroomSeen3.Length);
			BathroomSeen4=PlayerPrefsX.GetBoolArray("BathroomSeen4",false,BathroomSeen4.Length);
			
			for(int i=0;i<colorActiveBathC2E.Length;i++)
			{
				colorActiveBathC2E[i]=PlayerPrefs.GetInt("colorActiveBathC2E"+i.ToString (),0);
			}
			
			
			bedroomActive0=PlayerPrefs.GetInt("bedroomActive0",0);
			bedroomActive1=PlayerPrefs.GetInt("bedroomActive1",0);
			bedroomActive2=PlayerPrefs.GetInt("bedroomActive2",0);
			bedroomActive3=PlayerPrefs.GetInt("bedroomActive3",0);
			bedroomActive4=PlayerPrefs.GetInt("bedroomActive4",0);
			bedroomActive5=PlayerPrefs.GetInt("bedroomActive5",0);
			
			boughtBedroom0=PlayerPrefsX.GetBoolArray("boughtBedroom0",false,boughtBedroom0.Length);
			boughtBedroom1=PlayerPrefsX.GetBoolArray("boughtBedroom1",false,boughtBedroom1.Length);
			boughtBedroom2=PlayerPrefsX.GetBoolArray("boughtBedroom2",false,boughtBedroom2.Length);
			boughtBedroom3=PlayerPrefsX.GetBoolArray("boughtBedroom3",false,boughtBedroom3.Length);
			boughtBedroom4=PlayerPrefsX.GetBoolArray("boughtBedroom4",false,boughtBedroom4.Length);
			boughtBedroom5=PlayerPrefsX.GetBoolArray("boughtBedroom5",false,boughtBedroom5.Length);
			
			BedroomSeen0=PlayerPrefsX.GetBoolArray("BedroomSeen0",false,BedroomSeen0.Length);
			BedroomSeen1=PlayerPrefsX.GetBoolArray("BedroomSeen1",false,BedroomSeen1.Length);
			BedroomSeen2=PlayerPrefsX.GetBoolArray("BedroomSeen2",false,BedroomSeen2.Length);
			BedroomSeen3=PlayerPrefsX.GetBoolArray("BedroomSeen3",false,BedroomSeen3.Length);
			BedroomSeen4=PlayerPrefsX.GetBoolArray("BedroomSeen4",false,BedroomSeen4.Length);
			BedroomSeen5=PlayerPrefsX.GetBoolArray("BedroomSeen5",false,BedroomSeen5.Length);
			
			
			
			
			costumeSelected=PlayerPrefs.GetInt("costumeSelected",0);
			characterActive0=PlayerPrefs.GetInt("characterActive0",0);
			characterActive1=PlayerPrefs.GetInt("characterActive1",0);
			characterActive2=PlayerPrefs.GetInt("characterActive2",0);
			characterActive3=PlayerPrefs.GetInt("characterActive3",0);
			characterActive4=PlayerPrefs.GetInt("characterActive4",0);
			characterActive5=PlayerPrefs.GetInt("characterActive5",0);
			
			boughtCharacter0=PlayerPrefsX.GetBoolArray("boughtCharacter0",false,boughtCharacter0.Length);
			boughtCharacter1=PlayerPrefsX.GetBoolArray("boughtCharacter1",false,boughtCharacter1.Length);
			boughtCharacter2=PlayerPrefsX.GetBoolArray("boughtCharacter2",false,boughtCharacter2.Length);
			boughtCharacter3=PlayerPrefsX.GetBoolArray("boughtCharacter3",false,boughtCharacter3.Length);
			boughtCharacter4=PlayerPrefsX.GetBoolArray("boughtCharacter4",false,boughtCharacter4.Length);
			boughtCharacter5=PlayerPrefsX.GetBoolArray("boughtCharacter5",false,boughtCharacter5.Length);
			
			characterSeen0=PlayerPrefsX.GetBoolArray("characterSeen0",false,characterSeen0.Length);
			characterSeen1=PlayerPrefsX.GetBoolArray("characterSeen1",false,characterSeen1.Length);
			characterSeen2=PlayerPrefsX.GetBoolArray("characterSeen2",false,characterSeen2.Length);
			characterSeen3=PlayerPrefsX.GetBoolArray("characterSeen3",false,characterSeen3.Length);
			characterSeen4=PlayerPrefsX.GetBoolArray("characterSeen4",false,characterSeen4.Length);
			characterSeen5=PlayerPrefsX.GetBoolArray("characterSeen5",false,characterSeen5.Length);
			
			for(int i=0;i<colorActiveCharacterC0E.Length;i++)
			{
				colorActiveCharacterC0E[i]=PlayerPrefs.GetInt("colorActiveCharacterC0E"+i.ToString (),0);
			}
			for(int i=0;i<colorActiveCharacterC1E.Length;i++)
			{
				colorActiveCharacterC1E[i]=PlayerPrefs.GetInt("colorActiveCharacterC1E"+i.ToString (),0);
			}
			for(int i=0;i<colorActiveCharacterC2E.Length;i++)
			{
				colorActiveCharacterC2E[i]=PlayerPrefs.GetInt("colorActiveCharacterC2E"+i.ToString (),0);
			}
			for(int i=0;i<colorActiveCharacterC3E.Length;i++)
			{
				colorActiveCharacterC3E[i]=PlayerPrefs.GetInt("colorActiveCharacterC3E"+i.ToString (),0);
			}
			for(int i=0;i<colorActiveCharacterC4E.Length;i++)
			{
				colorActiveCharacterC4E[i]=PlayerPrefs.GetInt("colorActiveCharacterC4E"+i.ToString (),0);
			}
			for(int i=0;i<colorActiveCharacterC5E.Length;i++)
			{
				colorActiveCharacterC5E[i]=PlayerPrefs.GetInt("colorActiveCharacterC5E"+i.ToString (),0);
			}
			
			
			// These score keys are generic names, and Score and score differ only in case. Each
			// key must stay exactly as written so it matches the one used when writing back.
			ScoreZaSmash=PlayerPrefs.GetInt("Score",0);; //score za igru Smash (tucanje)
			SkorZaFlappy=PlayerPrefs.GetInt("HighScoreFlappy",0);;//skor za flappy
			ScoreZaSpikes=PlayerPrefs.GetInt("score",0);//skor za igru sa shiljcima
			SkorZaSnake=PlayerPrefs.GetInt("highscoreZmija",0);//skor za igru snake
			ScoreZaWatchOut=PlayerPrefs.GetInt("HighScoreWatch",0);// skor za igru u kojoj led skace
			ScoreZaJump=PlayerPrefs.GetInt("PoeniBroj",0);// skor za igru u kojoj je monkey skakanje
			ScoreZaCatchtheFood=PlayerPrefs.GetInt("ScoreMajmuni",0);
			
			DentistSceneEnterNumber=PlayerPrefs.GetInt("DentistSceneEnterNumber",0);
			
			activateBrushHand=PlayerPrefs.GetInt("activateBrushHand",0);
			activateGreenThingHand=PlayerPrefs.GetInt("activateGreenThingHand",0);
			activateDrillHand=PlayerPrefs.GetInt("activateDrillHand",0);
			activateSuctionHand=PlayerPrefs.GetInt("activateSuctionHand",0);
			
			
			// The lengths 4 and 50 are hard-coded here rather than taken from the fields.
			kolicinaNamirnicaPotions=PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions",0,4);
			// Sound and notifications default to on (1), and the widget defaults to off (0).
			soundOn=PlayerPrefs.GetInt("soundOn",1);
			NotificationOn=PlayerPrefs.GetInt("NotificationOn",1);
			widgetOn=PlayerPrefs.GetInt("widgetOn",0);
			
			// Presence of the key marks the tutorial as shown.
			if (PlayerPrefs.HasKey("TutorialShown"))
			{
				TutorialShown=true;
			}
			else
			{
				TutorialShown=false;
			}
			

			progresiAchievementa=PlayerPrefsX.GetIntArray("progresiAchievementa",0,50);
			zapratio_rusko_govno_korutina=PlayerPrefs.GetInt("zapratio_rusko_govno_korutina",0);
			subscribovaoYouTube=PlayerPrefs.GetInt("subscribovaoYouTube",0);
			lajkovao=PlayerPrefs.GetInt("lajkovao",0);
			lajkovao_2=PlayerPrefs.GetInt("lajkovao_2",0);
			shareovao=PlayerPrefs.GetInt("shareovao",0);
			tvitovao=PlayerPrefs.GetInt("tvitovao",0);
			zapratio=PlayerPrefs.GetInt("zapratio",0);
			inviteovao=PlayerPrefs.GetInt("inviteovao",0);
			brojacInvajtova=PlayerPrefs.GetInt("brojacInvajtova",0);
			subscribeovao=PlayerPrefs.GetInt("subscribeovao",0);

			// Defaults used when no energy has been saved: 50, 45, 35, 85, 50 and 100.
			EnergyLiving=PlayerPrefs.GetInt("EnergyLiving",50);
			EnergyKitchen=PlayerPrefs.GetInt("EnergyKitchen",45);
			EnergyBathroom=PlayerPrefs.GetInt("EnergyBathroom",35);
			EnergyBedroom=PlayerPrefs.GetInt("EnergyBedroom",85);
			EnergyCleanness=PlayerPrefs.GetInt("EnergyCleanness",50);
			EnergyHealth=PlayerPrefs.GetInt("EnergyHealth",100);
			Debug.Log("SNIMAJU SE  PODACI ZA SPAVANJE SA VREDNOST "+LeftToSleep.ToString());
		}
		
		/// <summary>
		/// Restores this snapshot into PlayerPrefs under the same key names Setuj_Podatke reads, so
		/// a save followed by a load reproduces the same keys. It also stamps OldExitTime with the
		/// current time, sets PrviPut, and mirrors the sound, notification and widget settings into
		/// ConstSet. It does not call PlayerPrefs.Save itself.
		/// </summary>
		public void Zapamti_U_Player_Prefs()//ilustracije i audio se loaduje odmah a ovo prilikom loadovanja sesije
		{

			
		
			// Records the moment of loading, not the time stored in the snapshot.
			PlayerPrefs.SetString("OldExitTime",System.DateTime.Now.ToBinary ().ToString ());
			PlayerPrefs.SetString("PrviPut","aaa");
			
			// Replaces the running total with the snapshot's value, so time counted after the
			// snapshot was made is overwritten.
			PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji",ukupnoVremeUApplikaciji);
			PlayerPrefs.SetInt("level",lvl_igraca);
			PlayerPrefs.SetInt("experience",br_xp);
			PlayerPrefs.SetInt("brojKoina",brojKoina);
			PlayerPrefs.SetInt("coinsCount",coinsCount);
			PlayerPrefs.SetInt("Sesija",sesija);
			PlayerPrefs.SetString("language",jezik);
			PlayerPrefs.SetInt("setovan_indeks_jezik_a",setovan_indeks_jezik_a);
			PlayerPrefs.SetInt("language_eclipse",language_eclipse);
			PlayerPrefs.SetInt("langIndex",langIndex);
			PlayerPrefsX.SetBool("LeftToSleep",LeftToSleep);
			PlayerPrefs.SetInt("characterSize",characterSize);
			
			// A false flag deletes the key, so HasKey reads false on the next save.
			if (NotifDijalogPrikazan==true)
			{
				PlayerPrefs.SetString ("NotifDijalogPrikazan", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("NotifDijalogPrikazan");
			}
			
			if (PrikazaoMic==true)
			{
				PlayerPrefs.SetString ("PrikazaoMic", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("PrikazaoMic");
			}
			PlayerPrefs.SetInt("fullGame",fullGame);

			// This only sets the key. A false snapshot leaves an existing firstTimeSick key in
			// place.
			if (razboleosenekad==true)
			{
				PlayerPrefs.SetString("firstTimeSick","aaa");
			}
			Debug.Log("UCITANI PODACI ZA SPAVANJE SA VREDNOST "+PlayerPrefsX.GetBool("LeftToSleep",false).ToString());
			PlayerPrefs.SetInt("livingActive0",livingActive0);
			PlayerPrefs.SetInt("livingActive1",livingActive1);
			PlayerPrefs.SetInt("livingActive2",livingActive2);
			PlayerPrefs.SetInt("livingActive3",livingActive3);
			PlayerPrefs.SetInt("livingActive4",livingActive4);
			
			
			PlayerPrefsX.SetBoolArray("boughtLiving0",boughtLiving0);
			PlayerPrefsX.SetBoolArray("boughtLiving1",boughtLiving1);
			PlayerPrefsX.SetBoolArray("boughtLiving2",boughtLiving2);
			PlayerPrefsX.SetBoolArray("boughtLiving3",boughtLiving3);
			PlayerPrefsX.SetBoolArray("boughtLiving4",boughtLiving4);
			
			PlayerPrefsX.SetBoolArray("LivingSeen0",LivingSeen0);
			PlayerPrefsX.SetBoolArray("LivingSeen1",LivingSeen1);
			PlayerPrefsX.SetBoolArray("LivingSeen2",LivingSeen2);
			PlayerPrefsX.SetBoolArray("LivingSeen3",LivingSeen3);
			PlayerPrefsX.SetBoolArray("LivingSeen4",LivingSeen4);
			
			for(int i=0;i<colorActiveLivingC2E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveLivingC2E"+i.ToString (),colorActiveLivingC2E[i]);
			}

			PlayerPrefs.SetInt("kitchenActive0",kitchenActive0);
			PlayerPrefs.SetInt("kitchenActive1",kitchenActive1);
			PlayerPrefs.SetInt("kitchenActive2",kitchenActive2);
			PlayerPrefs.SetInt("kitchenActive3",kitchenActive3);
			PlayerPrefs.SetInt("kitchenActive4",kitchenActive4);
			PlayerPrefs.SetInt("kitchenActive5",kitchenActive5);
			
			PlayerPrefsX.SetBoolArray("boughtKitchen0",boughtKitchen0);
			PlayerPrefsX.SetBoolArray("boughtKitchen1",boughtKitchen1);
			PlayerPrefsX.SetBoolArray("boughtKitchen2",boughtKitchen2);
			PlayerPrefsX.SetBoolArray("boughtKitchen3",boughtKitchen3);
			PlayerPrefsX.SetBoolArray("boughtKitchen4",boughtKitchen4);
			PlayerPrefsX.SetBoolArray("boughtKitchen5",boughtKitchen5);
			
			PlayerPrefsX.SetBoolArray("KitchenSeen0",KitchenSeen0);
			PlayerPrefsX.SetBoolArray("KitchenSeen1",KitchenSeen1);
			PlayerPrefsX.SetBoolArray("KitchenSeen2",KitchenSeen2);
			PlayerPrefsX.SetBoolArray("KitchenSeen3",KitchenSeen3);
			PlayerPrefsX.SetBoolArray("KitchenSeen4",KitchenSeen4);
			PlayerPrefsX.SetBoolArray("KitchenSeen5",KitchenSeen5);
			
			PlayerPrefs.SetInt("bathActive0",bathActive0);
			PlayerPrefs.SetInt("bathActive1",bathActive1);
			PlayerPrefs.SetInt("bathActive2",bathActive2);
			PlayerPrefs.SetInt("bathActive3",bathActive3);
			PlayerPrefs.SetInt("bathActive4",bathActive4);
			
			PlayerPrefsX.SetBoolArray("boughtBathroom0",boughtBathroom0);
			PlayerPrefsX.SetBoolArray("boughtBathroom1",boughtBathroom1);
			PlayerPrefsX.SetBoolArray("boughtBathroom2",boughtBathroom2);
			PlayerPrefsX.SetBoolArray("boughtBathroom3",boughtBathroom3);
			PlayerPrefsX.SetBoolArray("boughtBathroom4",boughtBathroom4);
			
			PlayerPrefsX.SetBoolArray("BathroomSeen0",BathroomSeen0);
			PlayerPrefsX.SetBoolArray("BathroomSeen1",BathroomSeen1);
			PlayerPrefsX.SetBoolArray("BathroomSeen2",BathroomSeen2);
			PlayerPrefsX.SetBoolArray("BathroomSeen3",BathroomSeen3);
			PlayerPrefsX.SetBoolArray("BathroomSeen4",BathroomSeen4);
			
			for(int i=0;i<colorActiveBathC2E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveBathC2E"+i.ToString (),colorActiveBathC2E[i]);
			}
			
			
			PlayerPrefs.SetInt("bedroomActive0",bedroomActive0);
			PlayerPrefs.SetInt("bedroomActive1",bedroomActive1);
			PlayerPrefs.SetInt("bedroomActive2",bedroomActive2);
			PlayerPrefs.SetInt("bedroomActive3",bedroomActive3);
			PlayerPrefs.SetInt("bedroomActive4",bedroomActive4);
			PlayerPrefs.SetInt("bedroomActive5",bedroomActive5);
			
			PlayerPrefsX.SetBoolArray("boughtBedroom0",boughtBedroom0);
			PlayerPrefsX.SetBoolArray("boughtBedroom1",boughtBedroom1);
			PlayerPrefsX.SetBoolArray("boughtBedroom2",boughtBedroom2);
			PlayerPrefsX.SetBoolArray("boughtBedroom3",boughtBedroom3);
			PlayerPrefsX.SetBoolArray("boughtBedroom4",boughtBedroom4);
			PlayerPrefsX.SetBoolArray("boughtBedroom5",boughtBedroom5);
			
			PlayerPrefsX.SetBoolArray("BedroomSeen0",BedroomSeen0);
			PlayerPrefsX.SetBoolArray("BedroomSeen1",BedroomSeen1);
			PlayerPrefsX.SetBoolArray("BedroomSeen2",BedroomSeen2);
			PlayerPrefsX.SetBoolArray("BedroomSeen3",BedroomSeen3);
			PlayerPrefsX.SetBoolArray("BedroomSeen4",BedroomSeen4);
			PlayerPrefsX.SetBoolArray("BedroomSeen5",BedroomSeen5);
			
			
			
			
			PlayerPrefs.SetInt("costumeSelected",costumeSelected);
			PlayerPrefs.SetInt("characterActive0",characterActive0);
			PlayerPrefs.SetInt("characterActive1",characterActive1);
			PlayerPrefs.SetInt("characterActive2",characterActive2);
			PlayerPrefs.SetInt("characterActive3",characterActive3);
			PlayerPrefs.SetInt("characterActive4",characterActive4);
			PlayerPrefs.SetInt("characterActive5",characterActive5);
			
			PlayerPrefsX.SetBoolArray("boughtCharacter0",boughtCharacter0);
			PlayerPrefsX.SetBoolArray("boughtCharacter1",boughtCharacter1);
			PlayerPrefsX.SetBoolArray("boughtCharacter2",boughtCharacter2);
			PlayerPrefsX.SetBoolArray("boughtCharacter3",boughtCharacter3);
			PlayerPrefsX.SetBoolArray("boughtCharacter4",boughtCharacter4);
			PlayerPrefsX.SetBoolArray("boughtCharacter5",boughtCharacter5);
			
			PlayerPrefsX.SetBoolArray("characterSeen0",characterSeen0);
			PlayerPrefsX.SetBoolArray("characterSeen1",characterSeen1);
			PlayerPrefsX.SetBoolArray("characterSeen2",characterSeen2);
			PlayerPrefsX.SetBoolArray("characterSeen3",characterSeen3);
			PlayerPrefsX.SetBoolArray("characterSeen4",characterSeen4);
			PlayerPrefsX.SetBoolArray("characterSeen5",characterSeen5);
			
			for(int i=0;i<colorActiveCharacterC0E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC0E"+i.ToString (),colorActiveCharacterC0E[i]);
			}
			for(int i=0;i<colorActiveCharacterC1E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC1E"+i.ToString (),colorActiveCharacterC1E[i]);
			}
			for(int i=0;i<colorActiveCharacterC2E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC2E"+i.ToString (),colorActiveCharacterC2E[i]);
			}
			for(int i=0;i<colorActiveCharacterC3E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC3E"+i.ToString (),colorActiveCharacterC3E[i]);
			}
			for(int i=0;i<colorActiveCharacterC4E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC4E"+i.ToString (),colorActiveCharacterC4E[i]);
			}
			for(int i=0;i<colorActiveCharacterC5E.Length;i++)
			{
				PlayerPrefs.SetInt("colorActiveCharacterC5E"+i.ToString (),colorActiveCharacterC5E[i]);
			}
			
			PlayerPrefs.SetInt("Score",ScoreZaSmash);
			PlayerPrefs.SetInt("HighScoreFlappy" ,SkorZaFlappy);
			PlayerPrefs.SetInt("score",ScoreZaSpikes);
			PlayerPrefs.SetInt("highscoreZmija",SkorZaSnake);
			PlayerPrefs.SetInt("HighScoreWatch" ,ScoreZaWatchOut);
			PlayerPrefs.SetInt("PoeniBroj",ScoreZaJump);
			PlayerPrefs.SetInt("ScoreMajmuni",ScoreZaCatchtheFood);
			PlayerPrefs.SetInt("DentistSceneEnterNumber",DentistSceneEnterNumber);
			PlayerPrefs.SetInt("activateBrushHand",activateBrushHand);
			PlayerPrefs.SetInt("activateGreenThingHand",activateGreenThingHand);
			PlayerPrefs.SetInt("activateDrillHand",activateDrillHand);
			PlayerPrefs.SetInt("activateSuctionHand",activateSuctionHand);
			
			
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions",kolicinaNamirnicaPotions);
			PlayerPrefs.SetInt("soundOn",soundOn);
			PlayerPrefs.SetInt("NotificationOn",NotificationOn);
			PlayerPrefs.SetInt("widgetOn",widgetOn);

			// ConstSet follows the snapshot, and only a stored value of exactly 1 turns a setting
			// on.
			if (soundOn==1)
			{
				ConstSet.soundOn=true;
			}
			else
			{
				ConstSet.soundOn=false;
			}
			
			if (NotificationOn==1)
			{
				ConstSet.notificationOn=true;
			}
			else
			{
				ConstSet.notificationOn=false;
			}

			
			if (widgetOn==1)
			{
				ConstSet.widgetOn=true;
			}
			else
			{
				ConstSet.widgetOn=false;
			}
			
			
			
			// Same key-presence encoding as the other shown flags.
			if (TutorialShown==true)
			{
				PlayerPrefs.SetString ("TutorialShown", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("TutorialShown");
			}
			PlayerPrefsX.SetIntArray("progresiAchievementa",progresiAchievementa);
			
			PlayerPrefs.SetInt("brojacInvajtova",brojacInvajtova);
			PlayerPrefs.SetInt("zapratio_rusko_govno_korutina",zapratio_rusko_govno_korutina);
			
			PlayerPrefs.SetInt("subscribovaoYouTube",subscribovaoYouTube);
			PlayerPrefs.SetInt("lajkovao",lajkovao);
			PlayerPrefs.SetInt("lajkovao_2",lajkovao_2);
			PlayerPrefs.SetInt("shareovao",shareovao);
			PlayerPrefs.SetInt("tvitovao",tvitovao);
			PlayerPrefs.SetInt("zapratio",zapratio);
			PlayerPrefs.SetInt("inviteovao",inviteovao);
			PlayerPrefs.SetInt("brojacInvajtova",brojacInvajtova);
			PlayerPrefs.SetInt("subscribeovao",subscribeovao);
			PlayerPrefs.SetInt("EnergyLiving",	EnergyLiving);
			PlayerPrefs.SetInt("EnergyKitchen",	EnergyKitchen);
			PlayerPrefs.SetInt("EnergyBathroom",	EnergyBathroom);
			PlayerPrefs.SetInt("EnergyBedroom", EnergyBedroom);
			PlayerPrefs.SetInt("EnergyCleanness",	EnergyCleanness);
			PlayerPrefs.SetInt("EnergyHealth",	EnergyHealth);
		}
		

		/// <summary>
		/// Writes only a summary of one numbered slot, as strings, under keys suffixed with
		/// brojZaUcitavanjeVremenaFajla. For slot 3 that means TrenutniLevelZaLoadSave3,
		/// brojKoinaZaLoadSave3, VremeCuvanja3 and imeUredjaja3. The live game keys are left
		/// untouched.
		/// </summary>
		public void Zapamti_U_Player_PrefsNaPocetku()
		{
			PlayerPrefs.SetString("TrenutniLevelZaLoadSave"+SaveGame.brojZaUcitavanjeVremenaFajla.ToString (),lvl_igraca.ToString ());
			PlayerPrefs.SetString("brojKoinaZaLoadSave"+SaveGame.brojZaUcitavanjeVremenaFajla.ToString (),brojKoina.ToString ());
			
			PlayerPrefs.SetString("VremeCuvanja"+SaveGame.brojZaUcitavanjeVremenaFajla.ToString (),vremeFajla);
			PlayerPrefs.SetString("imeUredjaja"+SaveGame.brojZaUcitavanjeVremenaFajla.ToString (),DeviceID);
			
			
			
			
			// The refresh runs after all four keys are written, so the screen it reaches sees the
			// complete slot.
			if (GameObject.Find("14SaveGameEkran")!=null)
			{
				GameObject.Find("14SaveGameEkran").SendMessage("OsveziEkran");
			}
			
			
			
		}


	}

	/// <summary>
	/// Restores playerInfo.dat from persistentDataPath into PlayerPrefs. The finally block closes
	/// the file even when Deserialize throws, and the exception still propagates, so nothing is
	/// written in that case. On success, EnergyControler and AchievementsCounter are deactivated
	/// before the keys are overwritten. GooglePlay receives Restartuj whether or not a file
	/// existed.
	/// </summary>
	public void Load()
	{
		if(File.Exists(Application .persistentDataPath +"/playerInfo.dat"))
		{
			putanja=Application.persistentDataPath +"/playerInfo.dat";
			putanja="/playerInfo.dat";
			
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file = File.Open (Application.persistentDataPath+"/playerInfo.dat", FileMode.Open);
			try
			{
				loadovani_podaci = (PlayerData)bf.Deserialize(file);
			}
			finally
			{
				file.Close();
			}


			// GameObject.Find returns only active objects, so an object that is already inactive
			// is skipped.
			if(GameObject.Find ("EnergyControler")!=null) GameObject.Find("EnergyControler").SetActive(false);
			if(GameObject.Find ("AchievementsCounter")!=null) GameObject.Find("AchievementsCounter").SetActive(false);

			Zapamti_U_PP();
		}
		if (GameObject.Find ("GooglePlay")!=null)GameObject.Find("GooglePlay").SendMessage ("Restartuj");
	}
	
	/// <summary>
	/// Copies the last deserialized snapshot into PlayerPrefs. If nothing has been loaded yet, it
	/// writes the field values of the initial empty PlayerData.
	/// </summary>
	public void Zapamti_U_PP()
	{
		loadovani_podaci.Zapamti_U_Player_Prefs();
		Debug.Log("Zapamti_U_PP");
	}

	/// <summary>
	/// Snapshots the current PlayerPrefs into a new PlayerData and serializes it to playerInfo.dat.
	/// File.Create replaces any existing file. Nothing happens when dozvoljeno_saveovanje is false.
	/// </summary>
	public void Save()
	{
		if (dozvoljeno_saveovanje)
		{
			

			putanja=Application.persistentDataPath +"/playerInfo.dat"; //pa mozda i da ostane default putanja
			
			// File.Create below joins persistentDataPath with this value, so it must start with a
			// slash.
			putanja="/playerInfo.dat"; 
			
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Create (Application.persistentDataPath+putanja);
			Debug.Log("Pamti u : "+ (Application.persistentDataPath +"/playerInfo.dat"));
			PlayerData data = new PlayerData();
			
			data.Setuj_Podatke();		
			bf.Serialize(file, data);
			file.Close();				Debug.Log("sacuvao u fajl na putanji "+putanja);
		}
	}
	
	/// <summary>
	/// Builds the same snapshot as Save but returns it as bytes from a MemoryStream. It still
	/// updates the stored app-time total through Setuj_Podatke.
	/// </summary>
	public byte[] GetPlayerData() {
		BinaryFormatter bf=new BinaryFormatter();
		MemoryStream mem=new MemoryStream();
		PlayerData data=new PlayerData();
		data.Setuj_Podatke();
		bf.Serialize(mem, data);
		return mem.ToArray();
		
	}
	
	/// <summary>
	/// Reverse of GetPlayerData. It copies the bytes into a MemoryStream, deserializes them through
	/// PlayerDataBinder and applies the result through Zapamti_U_PP. If the stream names another
	/// type, the binder throws before loadovani_podaci changes.
	/// </summary>
	public void SetPlayerData(byte[] array) {
		
		BinaryFormatter bf=new BinaryFormatter();
		bf.Binder = new PlayerDataBinder();
		MemoryStream mem=new MemoryStream();
		mem.Write(array,0,array.Length);
		// After Write, the position sits at the end. Without this rewind, Deserialize would find
		// no data to read.
		mem.Seek(0,SeekOrigin.Begin);
		loadovani_podaci=(PlayerData)bf.Deserialize(mem);
		Zapamti_U_PP();//ovde ce da se restartuje jezik i da se resetuje ceo program
		
	}
	

	/// <summary>
	/// Summarizes slots 1 to arg. With arg 3 it checks playerInfo1.dat, playerInfo2.dat and
	/// playerInfo3.dat, and with arg 0 or less it checks none. Missing files are skipped, and each
	/// readable file is deserialized into loadovani_podaci and summarized under its own slot
	/// number.
	/// </summary>
	public void PodesiLoadSaveEkranNaPocetku(int arg)
	{
		for(int i=1;i<arg+1;i++)
		{
			if(File.Exists(Application.persistentDataPath+"/playerInfo"+i.ToString ()+".dat"))
			{
				putanja=Application.persistentDataPath +"/playerInfo"+i.ToString ()+".dat";
				// Set before deserializing, so the summary keys use this slot's number. After the
				// loop it holds the highest existing slot in range, even if that file failed to
				// read.
				brojZaUcitavanjeVremenaFajla=i;
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new PlayerDataBinder();
				FileStream file = File.Open (Application.persistentDataPath+"/playerInfo"+i.ToString ()+".dat", FileMode.Open);
				try
				{
					loadovani_podaci = (PlayerData)bf.Deserialize(file);
				}
				catch (SerializationException)
				{
					// A file that does not deserialize gets no summary. The finally block still
					// closes it before continue moves on. Exception types other than
					// SerializationException are not caught and end the scan.
					continue;
				}
				finally
				{
					file.Close();
				}
				Zapamti_U_PPNaPocetku();
			}
		}
		
	}
	
	/// <summary>
	/// Summary-only counterpart of Zapamti_U_PP, applied to the most recently deserialized slot.
	/// </summary>
	public void Zapamti_U_PPNaPocetku()
	{
		loadovani_podaci.Zapamti_U_Player_PrefsNaPocetku();
		Debug.Log("Zapamti_U_PP na pocetku");
	}
	
	/// <summary>
	/// Rescans slots 1 through the slot number left by the last scan, so a slot beyond that number
	/// is not picked up. arg is not used.
	/// </summary>
	public void CallBackSnimljenFajlOsvezi (string arg)
	{
		PodesiLoadSaveEkranNaPocetku(brojZaUcitavanjeVremenaFajla);
	}
}
