/*
 * Holds the game's shared state as static fields that other scripts read and write, and fills them
 * once from the device and from saved preferences. Awake keeps the first instance alive across
 * scene loads and destroys later copies. It then sorts the screen's height-to-width ratio into
 * Ratio, converts the screen corners to world space through Camera.main, and loads progress and
 * settings from PlayerPrefs. Destroy is deferred, so a duplicate still runs the rest of Awake and
 * re-reads the same values.
 */
using UnityEngine;

public class ConstSet : MonoBehaviour {

	public enum Ratio{
		_9_16,
		_9_15,
		_10_16,
		_10_15,
		_3_4
	}
	/// <summary>
	/// Chosen in Awake from the screen's height divided by its width.
	/// </summary>
	public static Ratio myRatio;

	private void Awake(){
		if (cs == null) {
			DontDestroyOnLoad (gameObject);
			cs = this;
		} else if (cs != this) { 
			Destroy (gameObject);
		}

		phone = true;

		int width = Screen.width;
		int height = Screen.height;
		// The cast to float keeps the division from truncating, so a 1920 by 1080 portrait screen
		// gives 1.78 rather than 1.
		float ratio=height/(float)width;


		// Thresholds are checked from tallest down and the first match wins. 1.78 gives _9_16, 1.6
		// gives _10_16 and 1.5 gives _10_15. A 4:3 portrait screen (1.33) or any landscape screen
		// (below 1) falls through to _3_4.
		if (ratio > 1.71f){
			myRatio = Ratio._9_16;
		} else if (ratio > 1.61f) {
			myRatio = Ratio._9_15;
		} else if (ratio > 1.51f) {
			myRatio = Ratio._10_16;
		} else if (ratio > 1.41f) {
			myRatio = Ratio._10_15;
		} else {
			myRatio = Ratio._3_4;
		}

		// The main camera maps the pixel corners to world space, so a camera tagged MainCamera
		// must exist when Awake runs. The other two corners reuse these x and y values and keep z
		// at 0.
		Vector3 bottomLeft = new Vector3 (0, 0, 0);
		Vector3 topRight = new Vector3 (Screen.width, Screen.height, 0);
		downLeft = Camera.main.ScreenToWorldPoint (bottomLeft);
		upperRight = Camera.main.ScreenToWorldPoint (topRight);
		upperLeft.x=downLeft.x;
		upperLeft.y=upperRight.y;
		downRight.x=upperRight.x;
		downRight.y=downLeft.y;

		// A missing key is written with its default so later reads find it: experience 0, level 1
		// and coinsCount 1000. fullGame is not written here and counts as true only for a stored
		// 1.
		if(!PlayerPrefs.HasKey("experience")){
			xp=0;
			PlayerPrefs.SetInt ("experience", 0);
		}else{
			xp = PlayerPrefs.GetInt ("experience", 0);
		}
		if(!PlayerPrefs.HasKey("level")){
			level=1;
			PlayerPrefs.SetInt ("level", 1);
		}else{
			level=PlayerPrefs.GetInt ("level", 1);
		}

		if(!PlayerPrefs.HasKey("coinsCount")){
			coinsCount=1000;
			PlayerPrefs.SetInt ("coinsCount", 1000);
		}else{
			coinsCount=PlayerPrefs.GetInt ("coinsCount", 1000);
		}
		if(!PlayerPrefs.HasKey("fullGame")){
			fullGame=false;
		}else{
			if(PlayerPrefs.GetInt ("fullGame", 0) == 1){
				fullGame=true;
			}else{
				fullGame=false;
			}
		}
		// Sound is on when no value is saved, and AudioListener.volume mutes or restores all game
		// audio at once.
		if(PlayerPrefs.GetInt ("soundOn", 1)==1){
			soundOn=true;
			AudioListener.volume=1;
		}else{
			soundOn = false;
			AudioListener.volume = 0;
		}
		if(PlayerPrefs.GetInt ("NotificationOn", 1)==1){
			notificationOn=true;
		}else{
			notificationOn = false;
		}
		// widgetOn is off here when nothing is saved, even though its field starts true, because
		// Awake overwrites the initializer.
		if(PlayerPrefs.GetInt ("widgetOn", 0)==1){
			widgetOn=true;
		}else{
			widgetOn = false;
		}
		// Uses the same suffix as truePath.
		path = Application.persistentDataPath + "/Tooth";
	}

	/// <summary>
	/// The surviving instance, checked in Awake so only one copy lives across scenes.
	/// </summary>
	public static ConstSet cs;

	public static bool phone=false;

	public static int level=1;
	public static int size=1;
	public static int xp=0;
	public static bool soundOn = true;
	public static bool notificationOn = true;
	public static bool widgetOn = true;
	public static bool bubbleOn = false;

	public static int coinsCount=1000;
	public static bool backFromMiniGames = false;
	public static bool startedMiniGame = false;
	public static bool finishedMiniGame = false;
	public static int miniGamesCounter = 0;
	public static int sceneIndexToLoad = 0;

	public static int coinsForNextLevel=20;

	public static bool fullGame = false;

	public static bool miniGamesReward=false;

	public static int coinsfromminigames=0;
	public static int watchedVideoCoinsReward=100;

	public static bool showSpecialOffer=true;

	public static bool showVolumeAndroid=false;

	public static bool firstStart=true;

	public static bool areDirtyTeeth=false;
	public static bool isDirty=false;
	public static bool isTired=false;
	public static bool isBored=false;
	public static bool isSick=false;
	public static bool isGonnaPiss=false;
	public static bool canPiss=false;
	public static bool isHungry=false;
	public static bool isSleeping=false;
	public static bool isInBedroom=false;
	public static bool isSpeaking=false;
	public static bool isFondling=false;
	public static bool bathingOn=false;
	public static bool goneToSleep=false;
	public static bool takingAShit=false;

	public static string inapp="$5.99";
	public static string inappSpecial="$3.99";
	public static bool fromMiniGames=false;
	public static bool fromBrushingRoom=false;
	public static bool fromBrushingRoomForControlFlow=false;

	/// <summary>
	/// World-space screen corners, which stay at zero until Awake has run.
	/// </summary>
	public static Vector3 downLeft=new Vector3(0f,0f,0f);
	public static Vector3 upperRight=new Vector3(0f,0f,0f);
	public static Vector3 upperLeft=new Vector3(0f,0f,0f);
	public static Vector3 downRight=new Vector3(0f,0f,0f);

	public static bool dialogActive=false;
	public static bool fullScreenActive=false;

	public enum MainIButtons{
		LivingBut,
		KitchenBut,
		BathBut,
		BedBut,
		RoomDecorBut,
		DressUpBut,
		SettingsBut,
		LevelBut,
		ScreenshotBut,
		CoinsBut,
		DiscountBut,
		BuyShopBut,
		FreeShopBut,
		WatchVideosBut,
		RecordVideosBut,
		SkipTutorialBut,
		SpecialOfferButton
	}

	public enum Rooms{
		LivingRoom,
		Kitchen,
		BathRoom,
		BedRoom,
		DecorLiving,
		DecorKitchen,
		DecorBathRoom,
		DecorBedRoom,
		DressUp,
		MusicRoom,
		PianoRoom,
		RPSRoom,
		SelfieRoom
	}
	public enum Potions{
		SkipSleep,
		Hungry,
		Health,
		Size
	}
		
	public static int activeRoomIndex=0;
	public static int previousRoomIndex=0;

	public static string path="";
	public static string truePath="/Tooth";
	public static int collisionCountForSoap=6;

	public static bool showRateDialog=false;
	public static bool tooTiredDialogFromMiniGames=false;

	public static bool hasVideo = true;
	public static bool hasVKapp = true;
	public static bool hasFBapp = true;
	public static bool hasTWapp = true;
	public static bool hasYTapp = true;
	public static bool hasINapp = true;
	public static bool hasTMapp = false;
	public static bool hasLadyDog = false;
	public static bool hasPanda=false;
	public static bool hasPinocchio=false;
	public static bool hasDog=false;

	public static int hungryAnimIndex=0;
	public static int boredAnimIndex=0;
	public static int tiredAnimIndex=0;

	public static string sizeBaby="Baby";
	public static string sizeKind="Kindergartner";
	public static string sizeKid="Kid";
	public static string sizeTeen="Teen";
	public static string sizeStudent="Student";
	public static string sizeAdult="Adult";

	public static string subscribeN1="NAME";
	public static string subscribeN2="EMAIL";

}
