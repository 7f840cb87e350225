/*
 * Routes the app between rooms, full screens and dialogs. Each room activator restarts the
 * transition effect, shows or hides the shared interface, records the old and new room index in
 * ConstSet, and starts OpenRoomWithLatency. That coroutine waits 0.2 seconds, then switches
 * ControlRooms, ControlRoomsInterface and ControlCharacterPositionInRooms to the same index. Full
 * screen methods first turn all rooms off, which stops any pending switch, then ask
 * FullScreenController for the screen. ConstSet.activeRoomIndex and previousRoomIndex are the
 * shared state read when returning to a room.
 */
using UnityEngine;
using System.Collections;

public class ControlFlow : MonoBehaviour 
{
	public ControlRooms controlRooms;
	public ControlRoomsInterface controlRoomsInterface;
	public FullScreenController fullScreenController;
	public ControlCharacterPositionInRooms controlCharacterPosInRooms;
	public DialogController dialogController;

	/// <summary>
	/// Shared interface; shown by the four base room activators and when returning to a previous
	/// room, hidden for decor, activity and full screen states.
	/// </summary>
	public GameObject CommonInterfaceAndBubbles;

	/// <summary>
	/// Object switched off and on at each room change to replay the transition.
	/// </summary>
	public GameObject roomsTransitionEffect;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () 
	{
		Debug.Log ("*****************************Usao u prvu scenu "+Time.time);

		// The living room opens at scene start only when arriving neither from mini games nor from
		// the brushing room, and the stored LeftToSleep flag is false. Arriving from the brushing
		// room only clears its flag, so a later Start opens the living room if the other
		// conditions allow it.
		if(	!ConstSet.fromMiniGames && !ConstSet.fromBrushingRoomForControlFlow && 
		   !PlayerPrefsX.GetBool("LeftToSleep", false)	)
		{
			ActivateLivingRoom();
		}
		else if(ConstSet.fromBrushingRoomForControlFlow)
		{
			ConstSet.fromBrushingRoomForControlFlow = false;
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}


	/// <summary>
	/// Runs 0.2 seconds after an activator. All three controllers receive the same index, so their
	/// room numbering (0 to 12) must agree. Only the base rooms, indices 0 to 3, reset the avatar
	/// animation.
	/// </summary>
	IEnumerator OpenRoomWithLatency(int soba)
	{
		yield return new WaitForSeconds(0.2f);
		
		controlRooms.SwitchRoom(soba);
		controlRoomsInterface.SwitchRoom(soba);
		controlCharacterPosInRooms.SwitchRoom(soba);

		if(soba<4)
		{
			AnimController.AnimCtrl.ResetAnim();
		}
	}

	public void ActivateLivingRoom()
	{
		// Turning the effect off and then on makes it run its enable logic again even when it was
		// already active, which restarts the transition.
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		fullScreenController.FullScreenOff();

		CommonInterfaceAndBubbles.SetActive(true);

		// Shifts the current index into previousRoomIndex before overwriting it, e.g. going from
		// the kitchen (1) to the living room leaves previous 1 and active 0.
		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 0;

		// Started by name so RoomsOff can stop it by the same name; starting by name allows a
		// single argument, here the room index.
		StartCoroutine("OpenRoomWithLatency", 0);
	}
	
	public void ActivateKitchen()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		fullScreenController.FullScreenOff();

		CommonInterfaceAndBubbles.SetActive(true);

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 1;

		StartCoroutine("OpenRoomWithLatency", 1);
	}
	
	public void ActivateBathRoom()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		fullScreenController.FullScreenOff();

		CommonInterfaceAndBubbles.SetActive(true);

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 2;

		StartCoroutine("OpenRoomWithLatency", 2);
	}
	
	public void ActivateBedRoom()
	{
		Debug.Log ("ActivateBedRoom control flow");

		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		fullScreenController.FullScreenOff();

		CommonInterfaceAndBubbles.SetActive(true);

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 3;

		StartCoroutine("OpenRoomWithLatency", 3);
	}


	//Activate Decor Instances
	public void ActivateLivingRoomDecor()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		// Decor screens hide the shared interface and stop the avatar's waiting and listening
		// before the room switches.
		CommonInterfaceAndBubbles.SetActive(false);

		AnimController.AnimCtrl.StopWaiting();
		AnimController.AnimCtrl.ForbidListening();

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 4;

		StartCoroutine("OpenRoomWithLatency", 4);
	}
	
	public void ActivateKitchenDecor()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);

		AnimController.AnimCtrl.StopWaiting();
		AnimController.AnimCtrl.ForbidListening();

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 5;

		StartCoroutine("OpenRoomWithLatency", 5);
	}
	
	public void ActivateBathRoomDecor()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);

		AnimController.AnimCtrl.StopWaiting();
		AnimController.AnimCtrl.ForbidListening();

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 6;

		StartCoroutine("OpenRoomWithLatency", 6);
	}
	
	public void ActivateBedRoomDecor()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);

		AnimController.AnimCtrl.StopWaiting();
		AnimController.AnimCtrl.ForbidListening();

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 7;

		StartCoroutine("OpenRoomWithLatency", 7);
	}

	public void ActivateAvatarDressUp()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);

		AnimController.AnimCtrl.StopWaiting();
		AnimController.AnimCtrl.ForbidListening();

		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 8;

		StartCoroutine("OpenRoomWithLatency", 8);
	}

	/// <summary>
	/// Music, piano and selfie rooms hide the shared interface but leave the avatar animation and
	/// full screen state alone; the RPS room also turns full screen off.
	/// </summary>
	public void ActivateMusicRoom()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);
	
		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 9;

		StartCoroutine("OpenRoomWithLatency", 9);

	}

	public void ActivatePianoRoom()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);
	
		CommonInterfaceAndBubbles.SetActive(false);
		
		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 10;
	
		 StartCoroutine("OpenRoomWithLatency", 10);
		
	}

	public void ActivateRPSRoom()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		fullScreenController.FullScreenOff();

		CommonInterfaceAndBubbles.SetActive(false);
	
		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 11;

		StartCoroutine("OpenRoomWithLatency", 11);
	}

	public void ActivateSelfieRoom()
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		CommonInterfaceAndBubbles.SetActive(false);
	
		ConstSet.previousRoomIndex = ConstSet.activeRoomIndex;
		ConstSet.activeRoomIndex = 12;

		StartCoroutine("OpenRoomWithLatency", 12);
	}

	/// <summary>
	/// Only base rooms 0 to 3 have a decor counterpart; any other active index leaves everything as
	/// it is.
	/// </summary>
	public void ActivateAppropriateRoomDecor()
	{
		if(ConstSet.activeRoomIndex == 0)
		{
			ActivateLivingRoomDecor();
		}
		else if(ConstSet.activeRoomIndex == 1)
		{
			ActivateKitchenDecor();
		}
		else if(ConstSet.activeRoomIndex == 2)
		{
			ActivateBathRoomDecor();
		}
		else if(ConstSet.activeRoomIndex == 3)
		{
			ActivateBedRoomDecor();
		}
	}

	/// <summary>
	/// Any index other than 0 to 3, such as 8 for dress-up, falls back to the living room.
	/// </summary>
	public void ActivateAppropriateRoom()
	{
		if(ConstSet.activeRoomIndex == 0)
		{
			ActivateLivingRoom();
		}
		else if(ConstSet.activeRoomIndex == 1)
		{
			ActivateKitchen();
		}
		else if(ConstSet.activeRoomIndex == 2)
		{
			ActivateBathRoom();
		}
		else if(ConstSet.activeRoomIndex == 3)
		{
			ActivateBedRoom();
		}
		else
		{
			ActivateLivingRoom();
		}
	}

	public void RoomsOff()
	{
		// Stopping both pending coroutines keeps a switch scheduled in the last 0.2 seconds from
		// turning a room back on after a full screen has opened. Stopping by name ends every
		// coroutine of that name on this component.
		StopCoroutine("OpenRoomWithLatency");
		StopCoroutine("PreviousRoomWithLatency");

		CommonInterfaceAndBubbles.SetActive(false);
		
		controlRooms.AllRoomsOff();
		controlRoomsInterface.AllRoomsOff();
	}


	/// <summary>
	/// Restarts the transition and waits 0.02 seconds. It then restores the shared interface,
	/// leaves full screen and schedules the usual 0.2 second switch, so the room changes about 0.22
	/// seconds after the call.
	/// </summary>
	IEnumerator PreviousRoomWithLatency(int sobica)
	{
		roomsTransitionEffect.SetActive(false);
		roomsTransitionEffect.SetActive(true);

		yield return new WaitForSeconds(0.02f);

		CommonInterfaceAndBubbles.SetActive(true);

		fullScreenController.FullScreenOff();

		StartCoroutine("OpenRoomWithLatency", sobica);
	}

	public void UpaliPrethodnuSobu()
	{
		Debug.Log ("ConstSet.previousRoomIndex : " + ConstSet.previousRoomIndex);
		Debug.Log ("ConstSet.activeRoomIndex : " + ConstSet.activeRoomIndex);
		// Only activeRoomIndex is restored and previousRoomIndex keeps its value; e.g. living room
		// (0) to its decor (4) and back leaves both at 0.
		ConstSet.activeRoomIndex = ConstSet.previousRoomIndex;

		StartCoroutine("PreviousRoomWithLatency",ConstSet.previousRoomIndex);

	}

	public void FullScreenSaveGame()
	{
		// Each full screen opener turns the rooms off first, which also cancels any room switch
		// still waiting on its delay.
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.SaveGame);
	}

	public void FullScreenLoadGame()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.LoadGame);
	}

	public void FullScreenSettings()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.Settings);
	}
	
	public void FullScreenHowToPlay()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.HowToPlay);
	}

	public void FullScreenLegalSupport()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.LegalSupport);
	}

	public void FullScreenPrivacy()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.Privacy);
	}
	
	public void FullScreenCredits()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.Credits);
	}

	public void FullScreenShareImage()
	{
		RoomsOff();
	
		fullScreenController.ShowFullScreen(FullScreenController.type.ShareImage);
	}

	public void FullScreenLevelUp()
	{
		RoomsOff();
	
		fullScreenController.ShowFullScreen(FullScreenController.type.LevelUp);
	}

	public void DialogsOff()
	{
		dialogController.DialogsOff();
	}

	public void FullScreenLevelUpAboveMax()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.LevelUpAboveMax);
	}

	public void FullScreenLevelUpGrow()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.LevelUpGrow);
	}
	
	public void FullScreenLevelInfo()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.LevelInfo);
	}


	public void FullScreenMiniGames()
	{
		RoomsOff();
		
		fullScreenController.ShowFullScreen(FullScreenController.type.MiniGames);
	}

	public void FullScreenFoodShop()
	{
		RoomsOff();
	
		fullScreenController.ShowFullScreen(FullScreenController.type.FoodShop);
	}

	public void FullScreenCoinsShop()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.CoinsShop);
	}

	public void FullScreenBuyFullGame()
	{
		// With showSpecialOffer set, the buy request opens the special offer screen instead, which
		// turns the rooms off itself.
		if(!ConstSet.showSpecialOffer)
		{
			RoomsOff();

			fullScreenController.ShowFullScreen(FullScreenController.type.BuyFullGame);
		}
		else
		{
			FullScreenSpecialOffer();
		}
	}

	public void FullScreenLanguage()
	{
		RoomsOff();
	
		fullScreenController.ShowFullScreen(FullScreenController.type.Language);
	}

	public void FullScreenSubScribe()
	{
		RoomsOff();
		
		fullScreenController.ShowFullScreen(FullScreenController.type.Subscribe);
	}


	public void FullScreenSpecialOffer()
	{
		RoomsOff();

		fullScreenController.ShowFullScreen(FullScreenController.type.SpecialOffer);
	}

	/// <summary>
	/// Dialog methods only pass a type to DialogController and leave the rooms and the shared
	/// interface as they are.
	/// </summary>
	public void DialogCarrotOn()
	{
		dialogController.ShowDialog(DialogController.type.Carrot);
	}
	
	public void DialogErrorSaving()
	{
		dialogController.ShowDialog(DialogController.type.ErrorSavingGame);
	}
	
	public void DialogCheckInternetConn()
	{
		dialogController.ShowDialog(DialogController.type.CheckInternetConn);
	}

	public void DialogSuccessfulSave()
	{
		dialogController.ShowDialog(DialogController.type.SuccessfulSave);
	}

	public void DialogSpecialOffer()
	{
		dialogController.ShowDialog(DialogController.type.SpecialOffers);
	}

	public void DialogTryThese()
	{
		dialogController.ShowDialog(DialogController.type.TryThese);
	}

	public void DialogRate1()
	{
		dialogController.ShowDialog(DialogController.type.Rate1);
	}

	public void DialogRate2()
	{
		dialogController.ShowDialog(DialogController.type.Rate2);
	}


	public void DialogTooTired()
	{
		dialogController.ShowDialog(DialogController.type.ToTired);
	}

	public void DialogNotEnoughCoins()
	{
		dialogController.ShowDialog(DialogController.type.NotEnoughCoins);
	}

	public void DialogLockedUntilLvl()
	{
		dialogController.ShowDialog(DialogController.type.LockedUntilLvl);
	}

	public void DialogWatchVideoForCoins()
	{
		dialogController.ShowDialog(DialogController.type.WatchVideoForCoins);
	}

	public void DialogMicrophoneIOS()
	{
		dialogController.ShowDialog(DialogController.type.MicrophoneIOS);
	}

	public void DialogVolumeAndroid()
	{
		dialogController.ShowDialog(DialogController.type.VolumeAndroid);
	}


	public void DialogRewardFBVideoTWVK(string odakle)
	{
		dialogController.ShowDialog(DialogController.type.RewardFBVideoTWVK);
	}
	
	public void DialogThankYouForPurchasingFullGame(string kolicina)
	{
		dialogController.ShowDialog(DialogController.type.AfterInAPP);
	}

	public void DialogNotifPermission()
	{
		// Shows the permission dialog after a one second delay, and only while the
		// NotifDialogShown key is absent from PlayerPrefs.
		if(!PlayerPrefs.HasKey("NotifDialogShown"))
		{
			StartCoroutine("ShowNotifDialog");
		}
	}

	IEnumerator ShowNotifDialog()
	{
		yield return new WaitForSeconds(1f);

		dialogController.ShowDialog(DialogController.type.NotifPermission);
	}
	public void DialogToSick()
	{
		dialogController.ShowDialog(DialogController.type.ToSick);
	}

}
