/*
 * The main HUD over the rooms: the buttons of ConstSet.MainIButtons, held in buttons[] in that
 * order (a button the scene does not have stays empty). A press remembers the button the HUD
 * camera's ray hits and the release acts only on that same button, as on the screens; while a
 * dialog is open the HUD takes no press. The room buttons open their room, or, in the room already
 * open, show its energy in percent; in the tutorial they also tell EnergyControllerTutorial that
 * the pet was taken there, and the skip button ends the tutorial. The other buttons open the room
 * decor, the dress-up, the settings, level, coins shop, buy-full-game and special-offer screens,
 * the watch-video dialog, take a picture, or start and stop recording.
 */
using UnityEngine;

public class MainInterface : MonoBehaviour {

	public Camera HudCamera;
	public Transform[] buttons;

	public Transform ControlFlow;
	// EnergyController, or EnergyControllerTutorial in the tutorial.
	public Transform EnergyControllerTrans;
	public ScreenShotController screenShot;
	public EveryPlayControll everyPlay;

	Transform tempTransform;

	void ButtonClicked(ConstSet.MainIButtons button)
	{
		ControlFlow flow = ControlFlow.GetComponent<ControlFlow>();

		switch(button)
		{
		case ConstSet.MainIButtons.LivingBut:
			RoomButton(ConstSet.Rooms.LivingRoom);
			break;
		case ConstSet.MainIButtons.KitchenBut:
			RoomButton(ConstSet.Rooms.Kitchen);
			break;
		case ConstSet.MainIButtons.BathBut:
			RoomButton(ConstSet.Rooms.BathRoom);
			break;
		case ConstSet.MainIButtons.BedBut:
			RoomButton(ConstSet.Rooms.BedRoom);
			break;
		case ConstSet.MainIButtons.RoomDecorBut:
			flow.ActivateAppropriateRoomDecor();
			break;
		case ConstSet.MainIButtons.DressUpBut:
			flow.ActivateAvatarDressUp();
			break;
		case ConstSet.MainIButtons.SettingsBut:
			flow.FullScreenSettings();
			break;
		case ConstSet.MainIButtons.LevelBut:
			flow.FullScreenLevelInfo();
			break;
		case ConstSet.MainIButtons.ScreenshotBut:
			screenShot.TakePicture();
			break;
		case ConstSet.MainIButtons.CoinsBut:
		case ConstSet.MainIButtons.FreeShopBut:
			flow.FullScreenCoinsShop();
			break;
		case ConstSet.MainIButtons.BuyShopBut:
			flow.FullScreenBuyFullGame();
			break;
		case ConstSet.MainIButtons.DiscountBut:
		case ConstSet.MainIButtons.SpecialOfferButton:
			flow.FullScreenSpecialOffer();
			break;
		case ConstSet.MainIButtons.WatchVideosBut:
			flow.DialogWatchVideoForCoins();
			break;
		case ConstSet.MainIButtons.RecordVideosBut:
			everyPlay.SnimanjeDugme();
			break;
		case ConstSet.MainIButtons.SkipTutorialBut:
			EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().TutorialSkiped();
			break;
		}
	}

	void RoomButton(ConstSet.Rooms room)
	{
		if(ConstSet.activeRoomIndex == (int)room)
		{
			if(EnergyControllerTutorial.isTutorial)
			{
				EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().ShowPercentages(room);
			}
			else
			{
				EnergyControllerTrans.GetComponent<EnergyController>().ShowPercentages(room);
			}
			return;
		}

		ControlFlow flow = ControlFlow.GetComponent<ControlFlow>();
		if(room == ConstSet.Rooms.LivingRoom)
		{
			flow.ActivateLivingRoom();
		}
		else if(room == ConstSet.Rooms.Kitchen)
		{
			flow.ActivateKitchen();
			if(EnergyControllerTutorial.isTutorial)
			{
				EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().MovedToKitchen();
			}
		}
		else if(room == ConstSet.Rooms.BathRoom)
		{
			flow.ActivateBathRoom();
			if(EnergyControllerTutorial.isTutorial)
			{
				EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().MovedToBathroom();
			}
		}
		else if(room == ConstSet.Rooms.BedRoom)
		{
			flow.ActivateBedRoom();
			if(EnergyControllerTutorial.isTutorial)
			{
				EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().MovedToBedroom();
			}
		}
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			tempTransform = null;
			Ray ray = HudCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (!ConstSet.dialogActive && Physics.Raycast(ray, out hit))
			{
				for (int i = 0; i < buttons.Length; i++)
				{
					if (hit.transform == buttons[i])
					{
						tempTransform = buttons[i];
					}
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			Ray ray = HudCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform == tempTransform)
				{
					for (int i = 0; i < buttons.Length; i++)
					{
						if (hit.transform == buttons[i])
						{
							SoundController.sc.PlaySound(SoundIndex.zvuk_close);
							ButtonClicked((ConstSet.MainIButtons)i);
						}
					}
				}
			}
		}
	}
}
