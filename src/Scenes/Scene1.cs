/*
 * Scene 1, the main scene: the pet in its rooms. ControlFlow with the rooms, their interfaces, the full screens
 * and dialogs; the main camera with MediatorAnimatorController; the avatar with AnimController; the energies,
 * levels and coins; the living room.
 */
using System;
using UnityEngine;

public static class Scene1
{
	static readonly string[] Rooms = { "LivingRoom", "Kitchen", "BathRoom", "BedRoom", "DecorLiving", "DecorKitchen",
		"DecorBathRoom", "DecorBedRoom", "DressUp", "MusicRoom", "PianoRoom", "RPSRoom", "SelfieRoom" };

	/// <summary>
	/// The level-up icons (one a decor category: the wardrobe's 0..5, then the living room's, kitchen's, bathroom's and
	/// bedroom's) and the level unlocks over them: three a level from 2 to 61 and two from 62 to 66, as LevelInfoMap and
	/// the level-up screens show them. The colours of a colourable element.
	/// </summary>
	const int Icons = 28, Unlocks = 3 * 60 + 2 * 5;
	static readonly Color[] Palette = { Color.white, Color.red, Color.green, Color.blue };

	// What the parts of the scene share, set by Core.
	static MediatorAnimatorController mediator;
	internal static Camera hudCamera;
	internal static GameObject flowObject, hud, avatar;
	static ControlFlow flow;
	internal static ControlRooms rooms;
	static ControlRoomsInterface roomsInterface;
	static FullScreenController fullScreens;
	static DialogController dialogs;
	static ControlCharacterPositionInRooms position;
	static ControlBubbles bubbles;
	static LevelController level;
	internal static CoinsController coins;
	internal static EnergyController energy;
	static DressLiving decorLiving;
	internal static AnimController anim;
	static Localization localization;
	// The other rooms' decor catalogues, set by Kitchen, BathRoom and BedRoom, and the pet's wardrobe (Wardrobe).
	static DressKitchen decorKitchen;
	static DressBathRoom decorBathRoom;
	static DressBedRoom decorBedRoom;
	static DressCharacter wardrobe;

	public static void Build()
	{
		Core();
		LivingRoom();
		Kitchen();
		BathRoom();
		BedRoom();
		FullScreens();
		Decor();
		DressUp();
		Dialogs();
		Hud();
	}

	/// <summary>The parts every room needs; the tutorial (scene 11) counts no session (FirstStart).</summary>
	internal static void Core(bool tutorial = false)
	{
		// The scene's own ConstSet reads the saved progress again (what the tutorial, a mini-game or a loaded save
		// wrote) and then gives way to the one from scene 0.
		Make.Obj("ConstSet", null, typeof(ConstSet));
		// LevelController and then EnergyController start before ControlFlow: back from the brushing room
		// EnergyController opens the bathroom, and only then does ControlFlow clear
		// ConstSet.fromBrushingRoomForControlFlow; EnergyController's start adds XP through LevelController.
		level = Make.Obj("LevelController", null, typeof(LevelController)).GetComponent<LevelController>();
		energy = Make.Obj("EnergyControler", null, typeof(EnergyController)).GetComponent<EnergyController>();
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera), typeof(MediatorAnimatorController));
		cameraObject.tag = "MainCamera";
		mediator = cameraObject.GetComponent<MediatorAnimatorController>();
		hudCamera = Make.Obj("HudCamera", null, new Vector3(0, 0, -10), typeof(Camera)).GetComponent<Camera>();

		// ControlFlow and the parts it switches
		flowObject = Make.Obj("ControlFlow", null, typeof(ControlFlow), typeof(ControlRooms), typeof(ControlRoomsInterface),
			typeof(FullScreenController), typeof(DialogController));
		flow = flowObject.GetComponent<ControlFlow>();
		rooms = flow.controlRooms = flowObject.GetComponent<ControlRooms>();
		roomsInterface = flow.controlRoomsInterface = flowObject.GetComponent<ControlRoomsInterface>();
		fullScreens = flow.fullScreenController = flowObject.GetComponent<FullScreenController>();
		dialogs = flow.dialogController = flowObject.GetComponent<DialogController>();
		fullScreens.ControlFlow = flowObject.transform;
		mediator.ControlFlow = flowObject.transform;

		rooms.rooms3D = new GameObject[Rooms.Length];
		roomsInterface.RoomsInterface = new GameObject[Rooms.Length];
		Transform rooms3D = Make.Obj("Rooms", null).transform;
		Transform interfaces = Make.Obj("RoomsInterface", null).transform;
		for (int i = 0; i < Rooms.Length; i++)
		{
			rooms.rooms3D[i] = Make.Off(Make.Obj(Rooms[i], rooms3D));
			roomsInterface.RoomsInterface[i] = Make.Off(Make.Obj(Rooms[i] + "Interface", interfaces));
		}
		rooms.accessoriesLivingRoom = Make.Obj("AccessoriesLivingRoom", rooms3D);

		fullScreens.fullScreen = new GameObject[Enum.GetNames(typeof(FullScreenController.type)).Length];
		Transform screens = Make.Obj("FullScreens", null).transform;
		for (int i = 0; i < fullScreens.fullScreen.Length; i++)
			fullScreens.fullScreen[i] = Make.Off(Make.Obj(((FullScreenController.type)i).ToString(), screens));

		// ShowDialog opens dialogs[0..19] in the order of DialogController.type, but GamesReward has none and AfterInAPP is 11.
		dialogs.dialogs = new GameObject[Enum.GetNames(typeof(DialogController.type)).Length - 1];
		Transform dialogHolder = Make.Obj("Dialogs", null).transform;
		for (int i = 0; i < dialogs.dialogs.Length; i++)
			dialogs.dialogs[i] = Make.Off(Make.Obj((i == 11 ? DialogController.type.AfterInAPP : (DialogController.type)i).ToString(), dialogHolder));

		hud = flow.CommonInterfaceAndBubbles = Make.Obj("CommonInterfaceAndBubbles", null);
		flow.roomsTransitionEffect = Make.Obj("RoomsTransitionEffect", null);

		// The pet
		GameObject avatarRoot = Make.Obj("AvatarRoot", null);
		rooms.avatarRootParent = avatarRoot;
		dialogs.avatarRootParent = avatarRoot;
		Transform avatarParent = Make.Obj("AvatarParent", avatarRoot.transform).transform;
		avatar = Make.Obj("Avatar", avatarParent, typeof(Animator));
		mediator.animCharacter = avatar.GetComponent<Animator>();
		mediator.listenBubble = Make.Off(Make.Obj("ListenBubble", hud.transform));
		position = flow.controlCharacterPosInRooms =
			Make.Obj("ControlCharacterPositionInRooms", null, typeof(ControlCharacterPositionInRooms)).GetComponent<ControlCharacterPositionInRooms>();
		position.AvatarParent = avatarParent;

		anim = Make.Obj("AnimController", null, typeof(AnimController)).GetComponent<AnimController>();
		anim.animArray = new AnimController.Animacija[38];
		for (int i = 0; i < anim.animArray.Length; i++)
			anim.animArray[i] = new AnimController.Animacija { animName = "anim" + i, animIndex = i, animLength = 2f, basicStateAnim = i == 0 };
		// The clips AnimController's calls name (the others keep their number). Its avatar fields are set here too (Start
		// sets them again from the mediator): the avatar's scripts call it before its Start.
		string[] clips = { "Idle", "Sick", "LookAround", "Yawn", "Eat", null, "Hit", "Hungry", "Hungry2", "Laugh", "Laugh2",
			"NotHungry", "PissedOff", "Toilet", "FallAsleep", "Sleepy", "WinkRight", "Spring", "Sleep", null, "WinkLeft",
			"WinkSleepRight", "WinkSleepLeft", "Listen" };
		for (int i = 0; i < clips.Length; i++)
			if (clips[i] != null) anim.animArray[i].animName = clips[i];
		anim.animChar = mediator.animCharacter;
		anim.listenBubble = mediator.listenBubble;
		GameObject listening = Make.Off(Make.Obj("obj4Listening", anim.transform, typeof(slusanjeIsmaranje)));
		Make.Obj("ListeningTrigger", listening.transform);
		MicControlC mic = Make.Obj("KontrolaMikrofona", null, typeof(MicControlC)).GetComponent<MicControlC>();
		mediator.KontrolaMikrofona = mic.transform;
		slusanjeIsmaranje listen = listening.GetComponent<slusanjeIsmaranje>();
		listen.AvatarAnimator = mediator.animCharacter;
		listen.MikrofonSkripta = mic;
		anim.obj4Listening = listening;

		bubbles = Make.Obj("ControlBubbles", hud.transform, typeof(ControlBubbles)).GetComponent<ControlBubbles>();
		bubbles.Obj4Listening = listening;
		bubbles.ControlAvatarPositionInRooms = position.transform;
		bubbles.Bubbles = new GameObject[5];
		for (int i = 0; i < 5; i++)
			bubbles.Bubbles[i] = Make.Off(Make.Obj(((ControlBubbles.type)i) + "Bubble", bubbles.transform));
		// A tap on a bubble's icon (through the HUD camera) leads to its room.
		string[] icons4Bubbles = { "IcoBorredBubble", "IcoPissBubble", "IcoSickBubble", "IcoKitchenBubble", "IcoTiredBubble" };
		for (int i = 0; i < 5; i++)
			Make.Button(icons4Bubbles[i], bubbles.Bubbles[i].transform, new Vector3(1.5f, 2.5f, 0));
		bubbles.gameObject.AddComponent<TurnOffBubble>();
		bubbles.gameObject.AddComponent<PosBubbles>().HudCamera = hudCamera;

		// Energies, levels and coins
		// LevelController sits outside the HUD: a level-up switches the HUD off while its coroutines still run.
		level.ControlFlow = flowObject.transform;
		level.DialogController = flowObject.transform;
		level.textLevel = Make.Text("TextLevel", level.transform, Vector3.zero);
		level.textLevel_2 = Make.Text("TextLevel2", level.transform, Vector3.zero);
		level.textXP = Make.Text("TextXP", level.transform, Vector3.zero);
		level.textXP_2 = Make.Text("TextXP2", level.transform, Vector3.zero);
		level.star = Make.Obj("Star", level.transform, typeof(Animator)).transform;
		level.barMask = Make.Obj("BarMask", level.transform).transform;
		level.vreme = Make.Text("Vreme", level.transform, Vector3.zero);
		level.vreme2 = Make.Text("Vreme2", level.transform, Vector3.zero);
		level.specialOfferDugme = Make.Obj("SpecialOfferButton", hud.transform);

		coins = Make.Obj("ControlCoins", hud.transform, typeof(CoinsController)).GetComponent<CoinsController>();
		coins.HudCamera = hudCamera;
		coins.coinsHolder = Make.Button("CoinsHolder", hud.transform, new Vector3(3, 8, 0), typeof(CoinsHolderButton)).transform;
		coins.coinsHolder.GetComponent<CoinsHolderButton>().pozadina = Make.Obj("Background", coins.coinsHolder, typeof(SpriteRenderer)).transform;
		coins.coinsTexts = new[] { Make.Text("CoinsText", coins.coinsHolder, Vector3.zero) };
		mediator.ControlCoins = coins.transform;

		energy.lc = level;
		energy.ControlFlow = flowObject.transform;
		energy.ControlCharacterPositionAndScale = position.transform;
		energy.grad = new Gradient();
		energy.DirtyHolder = Make.Obj("DirtyHolder", null).transform;
		energy.fliesHolder = Make.Off(Make.Obj("Flies", null));
		energy.ControlNotif = Make.Obj("ControlNotifications", null, typeof(ControlNotifications)).transform;
		string[] needs = { "Living", "Kitchen", "Bathroom", "Bedroom" };
		Transform[] icons = new Transform[4], bars = new Transform[4], waves = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			icons[i] = Make.Obj("IconAnim" + needs[i], hud.transform, typeof(Animator)).transform;
			Make.Obj("Icon", icons[i]);
			Transform percent = Make.Obj("Percent", icons[i]).transform;
			Make.Text("Text", percent, Vector3.zero);
			Make.Text("Shadow", percent, Vector3.zero);
			bars[i] = Make.Obj("Bar" + needs[i], icons[i], typeof(SpriteRenderer)).transform;
			Make.Obj("Fill", bars[i], typeof(SpriteRenderer));
			waves[i] = Make.Obj("Wave" + needs[i], icons[i], typeof(Animator)).transform;
		}
		energy.IconAnimLiving = icons[0]; energy.IconAnimKitchen = icons[1]; energy.IconAnimBathroom = icons[2]; energy.IconAnimBedroom = icons[3];
		energy.BarLiving = bars[0]; energy.BarKitchen = bars[1]; energy.BarBathroom = bars[2]; energy.BarBedroom = bars[3];
		energy.waveLivingRoom = waves[0]; energy.waveKitchen = waves[1]; energy.waveBathroom = waves[2]; energy.waveBedroom = waves[3];

		// Touching the pet: its eyes and body
		AvatarHitDetector touch = avatar.AddComponent<AvatarHitDetector>();
		touch.EnergyController = energy.transform;
		touch.BubbleControler = bubbles.transform;
		touch.ColliderBody = Make.Button("ColliderBody", avatar.transform, Vector3.zero).transform;
		touch.ColliderBody.GetComponent<BoxCollider>().size = new Vector3(2, 3, 1);
		touch.ColliderEyeL = Make.Button("ColliderEyeL", avatar.transform, new Vector3(-0.5f, 1, -0.1f)).transform;
		touch.ColliderEyeR = Make.Button("ColliderEyeR", avatar.transform, new Vector3(0.5f, 1, -0.1f)).transform;
		touch.ColliderEyeL.localScale = touch.ColliderEyeR.localScale = new Vector3(0.6f, 0.6f, 1);

		decorLiving = Make.Obj("DressLiving", null, typeof(DressLiving)).GetComponent<DressLiving>();
		Transform livingProps = Make.Obj("LivingRoomProps", rooms.accessoriesLivingRoom.transform).transform;
		decorLiving.catArray = new[] {
			LivingCategory(6, "Floor", DressLiving.Category.Type.Floor, livingProps, 30),
			LivingCategory(7, "Wall", DressLiving.Category.Type.Wall, livingProps, 40),
			LivingCategory(8, "Rug", DressLiving.Category.Type.Rug, livingProps, 20),
			LivingCategory(9, "GameConsole", DressLiving.Category.Type.GameConsole, livingProps, 0),
			LivingCategory(10, "DentistConsole", DressLiving.Category.Type.DentistConsole, livingProps, 10) };
		decorLiving.palette = new DressLiving.ColoringPalette[Items(0)]; // a palette for each element of the longest category
		for (int i = 0; i < decorLiving.palette.Length; i++)
			decorLiving.palette[i] = new DressLiving.ColoringPalette { name = "Palette" + i, list = Palette };
		decorLiving.MainDressUpBadge = Make.Off(Make.Obj("MainDressUpBadge", hud.transform));
		decorLiving.newElementsCountBadge = Make.Text("NewElementsCount", decorLiving.MainDressUpBadge.transform, Vector3.zero);
		mediator.LoaderGoogleGlavna = Make.Off(Make.Obj("LoaderGoogleGlavna", null, typeof(Loader))).transform;
		mediator.EfekatMax = Make.Off(Make.Obj("EfekatMax", null)).transform;
		mediator.EfekatEnergy = Make.Off(Make.Obj("EfekatEnergy", null)).transform;
		mediator.EfekatHungry = Make.Off(Make.Obj("EfekatHungry", null)).transform;
		mediator.EfekatSize = Make.Off(Make.Obj("EfekatSize", null)).transform;
		mediator.CoinsShop = fullScreens.fullScreen[(int)FullScreenController.type.CoinsShop].transform;

		localization = Make.Obj("Localization", null, typeof(Localization)).GetComponent<Localization>();
		localization.DecorLiving = decorLiving;
		localization.ControlNotif = energy.ControlNotif.GetComponent<ControlNotifications>();
		if (!tutorial) Make.Obj("FirstStart", null, typeof(FirstStart));
	}

	/// <summary>The living room; in the tutorial without the consoles (no mini-games, no dentist).</summary>
	internal static void LivingRoom(bool tutorial = false)
	{
		GameObject livingRoom = rooms.rooms3D[0];
		livingRoom.AddComponent<LivingRoomMain>();
		LivingRoomMain living = livingRoom.GetComponent<LivingRoomMain>();
		living.ControlFlowTransform = flowObject.transform;
		living.ControlRoomDecor = decorLiving.transform;
		living.EnergyControllerTrans = energy.transform;
		living.ControlBubbles = bubbles.transform;
		living.gameConsoleButtons = tutorial ? new Transform[0] : new[] { Make.Button("GameConsole", livingRoom.transform, new Vector3(-3, -2, 0)).transform };
		living.dentistConsoleButtons = tutorial ? new Transform[0] : new[] { Make.Button("DentistConsole", livingRoom.transform, new Vector3(3, -2, 0)).transform };
		living.Kovceg = Make.Button("Kovceg", livingRoom.transform, new Vector3(0, -5, 0));
		mediator.LivingRoom = livingRoom.transform;
	}

	/// <summary>
	/// The main HUD on CommonInterfaceAndBubbles: MainInterface with the buttons named as ConstSet.MainIButtons (the skip
	/// button only in the tutorial; the special-offer button is LevelController's), EnergyButtons laying out the four
	/// room buttons, and EveryPlayControll behind the record button. The picture button uses the ScreenShotController
	/// built with the share screen, so this comes after the full screens.
	/// </summary>
	static void Hud()
	{
		MainInterface main = Make.Obj("MainInterface", hud.transform, typeof(MainInterface), typeof(EnergyButtons),
			typeof(EveryPlayControll)).GetComponent<MainInterface>();
		main.HudCamera = hudCamera;
		main.ControlFlow = flowObject.transform;
		main.EnergyControllerTrans = energy.transform;
		string[] names = Enum.GetNames(typeof(ConstSet.MainIButtons));
		main.buttons = new Transform[names.Length];
		for (int i = 0; i < (int)ConstSet.MainIButtons.SkipTutorialBut; i++)
		{
			Vector3 at = i < 4 ? new Vector3(0, -4.3f, 0) : new Vector3(-2.5f + 0.5f * (i - 4), 4.3f, 0);
			main.buttons[i] = Make.Button(names[i], main.transform, at).transform;
		}
		level.specialOfferDugme.transform.localPosition = new Vector3(2.4f, 3.6f, 0);
		level.specialOfferDugme.AddComponent<BoxCollider>();
		main.buttons[(int)ConstSet.MainIButtons.SpecialOfferButton] = level.specialOfferDugme.transform;

		EnergyButtons layout = main.GetComponent<EnergyButtons>();
		layout.HUDCamera = hudCamera;
		layout.energyButtons = new[] { main.buttons[0], main.buttons[1], main.buttons[2], main.buttons[3] };

		main.everyPlay = main.GetComponent<EveryPlayControll>();
		main.everyPlay.recordDugme = main.buttons[(int)ConstSet.MainIButtons.RecordVideosBut].gameObject;
		main.everyPlay.recordIco = Make.Obj("RecordIcon", main.everyPlay.recordDugme.transform, typeof(Animator)).GetComponent<Animator>();
		main.everyPlay.animacije = anim;
		main.screenShot = GameObject.Find("ScreenShotController").GetComponent<ScreenShotController>();
	}

	/// <summary>Too tired (ConstSet.isTired): the energy potions with their count, which wake the pet up; X.</summary>
	static void TooTired(GameObject dialog)
	{
		TooTiredDialog tired = dialog.AddComponent<TooTiredDialog>();
		tired.ControlDialogs = flowObject.transform;
		tired.ControlFlow = flowObject.transform;
		tired.EnergyControllerTrans = energy.transform;
		tired.MinigamesFullScreen = fullScreens.fullScreen[(int)FullScreenController.type.MiniGames].transform;
		tired.xButton = Make.Button("XButton", dialog.transform, new Vector3(4, 4, 0)).transform;
		tired.potionsButton = Make.Button("PotionsButton", dialog.transform, new Vector3(0, -2, 0)).transform;
		tired.energyPotionsAmount = Make.Text("PotionsAmount", tired.potionsButton, Vector3.zero);
	}

	/// <summary>Too sick (ConstSet.isSick): five icons that each lead to the dentist; X.</summary>
	static void TooSick(GameObject dialog)
	{
		TooSickDialog sick = dialog.AddComponent<TooSickDialog>();
		sick.ControlDialogs = flowObject.transform;
		sick.xButton = Make.Button("XButton", dialog.transform, new Vector3(4, 4, 0)).transform;
		sick.sickIcon1 = Make.Button("SickIcon1", dialog.transform, new Vector3(-2, 0, 0)).transform;
		sick.sickIcon2 = Make.Button("SickIcon2", dialog.transform, new Vector3(-1, 0, 0)).transform;
		sick.sickIcon3 = Make.Button("SickIcon3", dialog.transform, new Vector3(0, 0, 0)).transform;
		sick.sickIcon4 = Make.Button("SickIcon4", dialog.transform, new Vector3(1, 0, 0)).transform;
		sick.sickIcon5 = Make.Button("SickIcon5", dialog.transform, new Vector3(2, 0, 0)).transform;
	}

	/// <summary>
	/// The kitchen (rooms3D[1]): three plates whose child 0 is the food KontrolaHraneNova puts there, from the row of
	/// foods named as KitchenMain reads them (the potions first); the pet's mouth; the effects shown where a food was
	/// eaten. On its interface the arrows and the potions button (to the food shop). DressKitchen shows each decor
	/// element's Object1 in the kitchen and Object2 in the decor kitchen.
	/// </summary>
	internal static void Kitchen()
	{
		GameObject room = rooms.rooms3D[1];
		Transform roomInterface = roomsInterface.RoomsInterface[1].transform;
		KitchenMain kitchen = room.AddComponent<KitchenMain>();
		kitchen.EnergyControllerTrans = energy.transform;
		kitchen.ControlBubbles = bubbles.transform;
		kitchen.ControlFlow = flowObject.transform;
		kitchen.potionsButton = Make.Button("PotionsButton", roomInterface, new Vector3(2.2f, 2.5f, 0)).transform;
		kitchen.strelicaLevo = Make.Button("StrelicaLevo", roomInterface, new Vector3(-2.4f, -3, 0)).transform;
		kitchen.strelicaDesno = Make.Button("StrelicaDesno", roomInterface, new Vector3(2.4f, -3, 0)).transform;
		kitchen.pozicijaUsta = Make.Obj("PozicijaUsta", avatar.transform, new Vector3(0, 0.5f, 0)).transform;

		KontrolaHraneNova food = Make.Obj("KontrolaHrane", room.transform, typeof(KontrolaHraneNova)).GetComponent<KontrolaHraneNova>();
		kitchen.kontrolaHrane = food.transform;
		kitchen.foodSlots = new Transform[3];
		kitchen.tanjiriAnim = new Animator[3];
		for (int i = 0; i < 3; i++)
		{
			kitchen.foodSlots[i] = Make.Obj("FoodSlot" + i, room.transform, new Vector3(-1.4f + 1.4f * i, -3, 0), typeof(Animator)).transform;
			kitchen.tanjiriAnim[i] = kitchen.foodSlots[i].GetComponent<Animator>();
		}
		food.tanjiri = kitchen.foodSlots;
		string[] kinds = { "Potions", "Drinks", "Fast", "Fruits", "Meals", "Sweet", "Veggies" };
		int[] counts = { 4, 4, 8, 3, 1, 6, 1 };
		System.Collections.Generic.List<Transform> foods = new System.Collections.Generic.List<Transform>();
		for (int k = 0; k < kinds.Length; k++)
			for (int n = 0; n < counts[k]; n++)
				foods.Add(Make.Button("Hrana" + kinds[k] + n, food.transform, Vector3.zero).transform);
		food.hrane = foods.ToArray();
		kitchen.efekatStvaranjaHrane = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			kitchen.efekatStvaranjaHrane[i] = Make.Off(Make.Obj("EfekatStvaranjaHrane" + i, room.transform, typeof(unisti)));
			kitchen.efekatStvaranjaHrane[i].GetComponent<unisti>().vreme = 1;
		}

		decorKitchen = Make.Obj("DressKitchen", null, typeof(DressKitchen)).GetComponent<DressKitchen>();
		decorKitchen.MainDressUpBadge = decorLiving.MainDressUpBadge;
		decorKitchen.newElementsCountBadge = decorLiving.newElementsCountBadge;
		string[] names = { "Wall", "Floor", "Table", "Fridge", "Window", "Lamp" };
		decorKitchen.catArray = new DressKitchen.Category[names.Length];
		for (int c = 0; c < names.Length; c++)
		{
			DressKitchen.Element[] elements = new DressKitchen.Element[Items(11 + c)];
			for (int k = 0; k < elements.Length; k++)
				elements[k] = CatalogueElement("Kitchen" + names[c] + k, 11 + c, k, Make.Obj(names[c] + k, room.transform),
					Make.Obj(names[c] + k, rooms.rooms3D[5].transform));
			decorKitchen.catArray[c] = new DressKitchen.Category { elements = elements };
		}
		kitchen.ControlRoomDecor = decorKitchen.transform;
	}

	/// <summary>
	/// The elements of a decor category (icon: its level-up icon): 0 is there from the start, 1 is bought with coins,
	/// 2 is premium (the full game), and from 3 on each comes free with a level. The level unlocks go round the
	/// categories in the order of their icons, unlock u to category u % Icons, so a category has one element a round.
	/// </summary>
	static int Items(int icon)
	{
		return 3 + (Unlocks - icon + Icons - 1) / Icons;
	}

	/// <summary>The level of element k of a category (see Items): unlock u at level 2 + u / 3 up to 61, then two a level.</summary>
	static int UnlockLevel(int icon, int k)
	{
		int u = icon + Icons * (k - 3);
		return k < 3 ? 1 : u < 180 ? 2 + u / 3 : 62 + (u - 180) / 2;
	}

	static int Price(int k)
	{
		return k == 1 ? 100 : 0;
	}

	/// <summary>Element k of a category of a DressRoom catalogue (see UnlockLevel), showing object1 and object2.</summary>
	static DressRoom.Element CatalogueElement(string name, int icon, int k, GameObject object1, GameObject object2)
	{
		return new DressRoom.Element { elementName = name, bought = k == 0, seen = k == 0, active = k == 0, premium = k == 2,
			unlockAtLvl = UnlockLevel(icon, k), price = Price(k), Object1 = Make.Off(object1), Object2 = Make.Off(object2) };
	}

	/// <summary>
	/// The bathroom (rooms3D[2]): the brush that soaps the pet (Soap copies under SoapHolder), the shower (child 2 its
	/// water), the towels (each with a dry and a wet look; TowelHolder's collider sits on them), the water drops, the
	/// pet's dirt (EnergyController's DirtyHolder), the toilets (the decor chooses one; each has a flush Animator and, as
	/// its last child, the stink with its particles), the scrub icon and its loader (scene 12). The avatar gets the
	/// collider BathRoomMain switches while the pet needs the toilet.
	/// </summary>
	internal static void BathRoom()
	{
		GameObject room = rooms.rooms3D[2];
		BathRoomMain bath = room.AddComponent<BathRoomMain>();
		bath.EnergyControllerTrans = energy.transform;
		bath.ControlBubbles = bath.BubbleController = bubbles.transform;
		bath.hand = Make.Off(Make.Obj("Hand", room.transform, new Vector3(0.5f, 0.5f, -1)));
		BoxCollider avatarCollider = avatar.AddComponent<BoxCollider>();
		avatarCollider.size = new Vector3(2, 3, 1);
		avatarCollider.enabled = false;
		bath.Avatar = avatar.transform;
		bath.AvatarShadow = Make.Obj("AvatarShadow", room.transform, new Vector3(0, -1.5f, 0), typeof(SpriteRenderer)).transform;
		bath.colliderForbidClick = Make.Off(Make.Button("ColliderForbidClick", room.transform, new Vector3(0, 0, -2))).transform;
		bath.colliderForbidClick.localScale = new Vector3(6, 10, 1);

		bath.Brush = Make.Button("Brush", Make.Obj("BrushPlace", room.transform, new Vector3(2, -1.5f, 0)).transform, Vector3.zero).transform;
		bath.Shower = Make.Button("Shower", Make.Obj("ShowerPlace", room.transform, new Vector3(2, 0.5f, 0)).transform, Vector3.zero).transform;
		Make.Obj("Head", bath.Shower);
		Make.Obj("Pipe", bath.Shower);
		Make.Off(Make.Obj("Water", bath.Shower, new Vector3(0, -1, 0)));
		bath.TowelHolder = Make.Button("TowelHolder", room.transform, Vector3.zero).transform;
		bath.TowelHolder.GetComponent<BoxCollider>().center = new Vector3(-1.69f, 1.115f, 0);
		Transform towel = Make.Obj("Towel", bath.TowelHolder).transform;
		Make.Obj("Dry", towel, typeof(SpriteRenderer));
		Make.Off(Make.Obj("Wet", towel, typeof(SpriteRenderer)));
		bath.SoapHolder = Make.Obj("SoapHolder", room.transform).transform;
		bath.Soap = Make.Obj("Soap", Make.Off(Make.Obj("SoapPrefab", null)).transform, typeof(SpriteRenderer));
		bath.WaterParticlesHolder = Make.Off(Make.Obj("WaterDrops", room.transform)).transform;
		Make.Obj("Drops", bath.WaterParticlesHolder, typeof(Animator));
		bath.DirtHolder = energy.DirtyHolder;
		for (int i = 0; i < 2; i++)
			Make.Obj("Dirt" + i, energy.DirtyHolder, typeof(SpriteRenderer));
		bath.ScrubRoomIcon = Make.Button("ScrubRoomIcon", room.transform, new Vector3(-2.2f, 3.5f, 0)).transform;
		bath.Loader = Make.Off(Make.Obj("Loader", room.transform, typeof(Loader)));
		bath.ToiletHolder = Make.Obj("ToiletHolder", room.transform, new Vector3(1.65f, 2.24f, 0)).transform;

		decorBathRoom = Make.Obj("DressBathRoom", null, typeof(DressBathRoom)).GetComponent<DressBathRoom>();
		decorBathRoom.MainDressUpBadge = decorLiving.MainDressUpBadge;
		decorBathRoom.newElementsCountBadge = decorLiving.newElementsCountBadge;
		decorBathRoom.palette = new DressBathRoom.ColoringPalette[Items(0)];
		for (int i = 0; i < decorBathRoom.palette.Length; i++)
			decorBathRoom.palette[i] = new DressBathRoom.ColoringPalette { list = Palette };
		string[] names = { "Wall", "Floor", "Rug", "Toilet", "Bathtub" };
		decorBathRoom.catArray = new DressBathRoom.Category[names.Length];
		for (int c = 0; c < names.Length; c++)
		{
			DressBathRoom.Element[] elements = new DressBathRoom.Element[Items(17 + c)];
			for (int k = 0; k < elements.Length; k++)
			{
				DressBathRoom.Element e = elements[k] = CatalogueElement("Bathroom" + names[c] + k, 17 + c, k,
					c == 3 ? Make.Button(names[c] + k, bath.ToiletHolder, Vector3.zero, typeof(Animator)) : Make.Obj(names[c] + k, room.transform),
					Make.Obj(names[c] + k, rooms.rooms3D[6].transform));
				if (c == 2)
				{
					Make.Obj("Color", e.Object1.transform, typeof(SpriteRenderer));
					Make.Obj("Color", e.Object2.transform, typeof(SpriteRenderer));
				}
				if (c == 3)
					Make.Obj("Particles", Make.Obj("Stink", e.Object1.transform).transform, typeof(ParticleSystem));
			}
			decorBathRoom.catArray[c] = new DressBathRoom.Category { elements = elements };
		}
		bath.ControlRoomDecor = decorBathRoom.transform;
	}

	/// <summary>
	/// The bedroom (rooms3D[3]): the lamps (the decor chooses one; a tap on it puts the pet to sleep or wakes it), the
	/// darkness with its effect, and on its interface the energy potion button with the count of energy potions.
	/// </summary>
	internal static void BedRoom()
	{
		GameObject room = rooms.rooms3D[3];
		BedRoomMain bed = room.AddComponent<BedRoomMain>();
		bed.EnergyController = bed.EnergyControllerTrans = energy.transform;
		bed.ControlBubbles = bubbles.transform;
		bed.LapmsHolder = Make.Obj("LapmsHolder", room.transform, new Vector3(1.8f, 1.5f, 0)).transform;
		bed.Darkness = Make.Off(Make.Button("Darkness", room.transform, new Vector3(0, 0, 1))).transform;
		bed.Darkness.localScale = new Vector3(6, 10, 1);
		bed.DarknessEffect = Make.Off(Make.Obj("DarknessEffect", room.transform, typeof(SpriteRenderer))).transform;
		bed.PotionsButton = Make.Button("EnergyPotionButton", roomsInterface.RoomsInterface[3].transform, new Vector3(2.2f, 2.5f, 0)).transform;
		bed.potionsAmount = Make.Text("PotionsAmount", bed.PotionsButton, Vector3.zero);

		decorBedRoom = Make.Obj("DressBedRoom", null, typeof(DressBedRoom)).GetComponent<DressBedRoom>();
		decorBedRoom.MainDressUpBadge = decorLiving.MainDressUpBadge;
		decorBedRoom.newElementsCountBadge = decorLiving.newElementsCountBadge;
		string[] names = { "Wall", "Floor", "Bed", "Lamp", "Window", "Shelf" };
		decorBedRoom.catArray = new DressBedRoom.Category[names.Length];
		for (int c = 0; c < names.Length; c++)
		{
			DressBedRoom.Element[] elements = new DressBedRoom.Element[Items(22 + c)];
			for (int k = 0; k < elements.Length; k++)
				elements[k] = CatalogueElement("Bedroom" + names[c] + k, 22 + c, k,
					c == 3 ? Make.Button(names[c] + k, bed.LapmsHolder, Vector3.zero) : Make.Obj(names[c] + k, room.transform),
					Make.Obj(names[c] + k, rooms.rooms3D[7].transform));
			decorBedRoom.catArray[c] = new DressBedRoom.Category { elements = elements };
		}
		bed.ControlRoomDecor = decorBedRoom.transform;
	}

	/// <summary>
	/// The pet's wardrobe DressCharacter (LevelController's DUCharacter; the level-up screens list its unlocks too): six
	/// categories, the costumes first (element 0: none) and the eye colour last (colourable), each element an Object1 on
	/// the pet and an Object2 in the dress-up room; its new-items badge on the HUD.
	/// </summary>
	static void Wardrobe()
	{
		wardrobe = Make.Obj("DressCharacter", null, typeof(DressCharacter)).GetComponent<DressCharacter>();
		wardrobe.MainDressUpBadge = Make.Off(Make.Obj("DressUpBadge", hud.transform));
		wardrobe.newElementsCountBadge = Make.Text("NewElementsCount", wardrobe.MainDressUpBadge.transform, Vector3.zero);
		wardrobe.palette = new[] { new DressCharacter.ColoringPalette { list = Palette } };
		string[] names = { "Costume", "Hat", "Glasses", "Necklace", "Shoes", "Eyes" };
		wardrobe.catArray = new DressCharacter.Category[names.Length];
		for (int c = 0; c < names.Length; c++)
		{
			DressCharacter.Element[] elements = new DressCharacter.Element[Items(c)];
			for (int k = 0; k < elements.Length; k++)
			{
				DressCharacter.Element e = elements[k] = CatalogueElement("Pet" + names[c] + k, c, k, Make.Obj(names[c] + k, avatar.transform),
					Make.Obj(names[c] + k, rooms.rooms3D[8].transform));
				e.colorable = c == names.Length - 1;
				if (e.colorable)
				{
					Make.Obj("Color", e.Object1.transform, typeof(SpriteRenderer));
					Make.Obj("Color", e.Object2.transform, typeof(SpriteRenderer));
				}
			}
			wardrobe.catArray[c] = new DressCharacter.Category { elements = elements };
		}
		level.DUCharacter = wardrobe.transform;
	}

	/// <summary>
	/// The level-up screen: the level and the coins it pays, three unlock slots (filled with what the level unlocks; a
	/// tap opens its dress-up or decor), X, Back and the background (to the room, with the coins); ColliderForbid
	/// holds the screen for its first two seconds.
	/// </summary>
	static void LevelUp(GameObject screen)
	{
		LevelUpFullScreenInterface up = screen.AddComponent<LevelUpFullScreenInterface>();
		up.ControlFlow = up.ControlFullScreenTransform = flowObject.transform;
		up.ControlCoins = coins.transform;
		up.DressUp = wardrobe.transform;
		up.DecorLiving = decorLiving.transform;
		up.DecorKitchen = decorKitchen.transform;
		up.DecorBathroom = decorBathRoom.transform;
		up.DecorBedroom = decorBedRoom.transform;
		up.lvlNo = new[] { Make.Text("LevelNo", screen.transform, new Vector3(0, 3, 0)) };
		up.coinsCount = new[] { Make.Text("Coins", screen.transform, new Vector3(0, 2, 0)) };
		up.colliderForbid = LevelUpFrame(screen, out up.BckGrndColl, out up.xButton, out up.backButton);
		up.unlockObjects = UnlockSlots(screen.transform);
	}

	/// <summary>
	/// Growing up (every fifth level): the level-up view with the level and coins, after five seconds the grow view with
	/// the pet's animation and its new size; the unlock slots, X and the background as on the level-up screen.
	/// </summary>
	static void LevelUpGrow(GameObject screen)
	{
		LevelUpGrowFullScreenInterface grow = screen.AddComponent<LevelUpGrowFullScreenInterface>();
		grow.ControlFlow = grow.ControlFullScreenTransform = flowObject.transform;
		grow.ControlCoins = coins.transform;
		grow.DressUp = wardrobe.transform;
		grow.DecorLiving = decorLiving.transform;
		grow.DecorKitchen = decorKitchen.transform;
		grow.DecorBathroom = decorBathRoom.transform;
		grow.DecorBedroom = decorBedRoom.transform;
		grow.LevelUp = Make.Obj("LevelUpView", screen.transform);
		grow.lvlNo = new[] { Make.Text("LevelNo", grow.LevelUp.transform, new Vector3(0, 3, 0)) };
		grow.coinsCount = new[] { Make.Text("Coins", grow.LevelUp.transform, new Vector3(0, 2, 0)) };
		grow.Grow = Make.Off(Make.Obj("GrowView", screen.transform));
		grow.growAnimator = Make.Obj("Pet", grow.Grow.transform, new Vector3(0, 2, 0), typeof(Animator)).GetComponent<Animator>();
		grow.sizeObj = Make.Off(Make.Obj("Size", grow.Grow.transform, new Vector3(0, 3.5f, 0)));
		grow.sizeTexts = new[] { Make.Text("SizeText", grow.sizeObj.transform, Vector3.zero) };
		grow.colliderForbid = LevelUpFrame(screen, out grow.BckGrndColl, out grow.xButton, out grow.backButton);
		grow.colliderForbid2 = Make.Off(Make.Button("ColliderForbid2", screen.transform, new Vector3(0, 0, -2)));
		grow.colliderForbid2.transform.localScale = new Vector3(6, 10, 1);
		grow.unlockObjects = UnlockSlots(screen.transform);
	}

	/// <summary>Above the top level: the level and the coins, X, Back and the background.</summary>
	static void LevelUpAboveMax(GameObject screen)
	{
		LevelUpAboveMaxFullScreenInterface above = screen.AddComponent<LevelUpAboveMaxFullScreenInterface>();
		above.ControlFlow = above.ControlFullScreenTransform = flowObject.transform;
		above.ControlCoins = coins.transform;
		above.lvlNo = new[] { Make.Text("LevelNo", screen.transform, new Vector3(0, 3, 0)) };
		above.coinsCount = new[] { Make.Text("Coins", screen.transform, new Vector3(0, 2, 0)) };
		above.colliderForbid = LevelUpFrame(screen, out above.BckGrndColl, out above.xButton, out above.backButton);
	}

	/// <summary>A level-up screen's colliders: the one that holds it (returned), the background, X and Back.</summary>
	internal static GameObject LevelUpFrame(GameObject screen, out Transform background, out Transform xButton, out Transform backButton)
	{
		GameObject forbid = Make.Button("ColliderForbid", screen.transform, new Vector3(0, 0, -2));
		forbid.transform.localScale = new Vector3(6, 10, 1);
		background = Make.Button("Background", screen.transform, new Vector3(0, 0, 2)).transform;
		background.localScale = new Vector3(6, 10, 1);
		xButton = Make.Button("XButton", screen.transform, new Vector3(2.3f, 4.4f, 0)).transform;
		backButton = Make.Button("BackButton", screen.transform, new Vector3(-2.3f, 4.4f, 0)).transform;
		return forbid;
	}

	/// <summary>Three unlock slots: each shows one of the 28 item icons (the order of the level-up icons) and a name.</summary>
	static Transform[] UnlockSlots(Transform screen)
	{
		Transform[] slots = new Transform[3];
		for (int i = 0; i < slots.Length; i++)
		{
			ElementsToUnlockInterface slot = Make.Button("Slot" + i, screen, new Vector3(-1.8f + 1.8f * i, -1, 0),
				typeof(ElementsToUnlockInterface)).GetComponent<ElementsToUnlockInterface>();
			slot.icons = new GameObject[28];
			for (int k = 0; k < slot.icons.Length; k++)
				slot.icons[k] = Make.Off(Make.Obj("Icon" + k, slot.transform, typeof(SpriteRenderer)));
			slot.textt = Make.Text("Text", Make.Obj("Name", slot.transform, typeof(FixTextLevelUpItems)).transform, Vector3.zero);
			slots[i] = slot.transform;
		}
		return slots;
	}

	/// <summary>
	/// The decor rooms rooms3D[4..7] (the kitchen's, bathroom's and bedroom's show their catalogue's Object2; the living
	/// room's shows the living room's props) and their screens RoomsInterface[4..7], each driving its room's catalogue:
	/// the category buttons, the arrows, the select button, the coins button (to the coins shop) and exit; the living
	/// room's and the bathroom's also the colour wheel of their colourable category 2.
	/// </summary>
	static void Decor()
	{
		GameObject screen = roomsInterface.RoomsInterface[4];
		LivingRoomDecorInterface living = screen.AddComponent<LivingRoomDecorInterface>();
		DecorParts parts = DecorScreen(screen, 5, 5);
		living.logicScript = decorLiving;
		living.btn0 = parts.categories[0]; living.btn1 = parts.categories[1]; living.btn2 = parts.categories[2];
		living.btn3 = parts.categories[3]; living.btn4 = parts.categories[4];
		living.btnLeft = parts.left; living.btnRight = parts.right; living.btnExit = parts.exit; living.btnSelect = parts.select;
		living.btnCoins = parts.coins; living.ControlFlow = flowObject.transform; living.ControlCoins = coins.transform;
		living.newItemBadges = parts.badges; living.activeButtons = parts.highlights;
		living.ElementName = parts.name; living.ElementNameFront = parts.nameFront;
		living.coloringScript = ColorWheel(screen, out living.forColoring);

		screen = roomsInterface.RoomsInterface[5];
		KitchenDecorInterface kitchen = screen.AddComponent<KitchenDecorInterface>();
		parts = DecorScreen(screen, 6, 6);
		kitchen.logicScript = decorKitchen;
		kitchen.btn0 = parts.categories[0]; kitchen.btn1 = parts.categories[1]; kitchen.btn2 = parts.categories[2];
		kitchen.btn3 = parts.categories[3]; kitchen.btn4 = parts.categories[4]; kitchen.btn5 = parts.categories[5];
		kitchen.btnLeft = parts.left; kitchen.btnRight = parts.right; kitchen.btnExit = parts.exit; kitchen.btnSelect = parts.select;
		kitchen.btnCoins = parts.coins; kitchen.ControlFlow = flowObject.transform; kitchen.ControlCoins = coins.transform;
		kitchen.newItemBadges = parts.badges; kitchen.activeButtons = parts.highlights;
		kitchen.ElementName = parts.name; kitchen.ElementNameFront = parts.nameFront;

		screen = roomsInterface.RoomsInterface[6];
		BathroomDecorInterface bath = screen.AddComponent<BathroomDecorInterface>();
		parts = DecorScreen(screen, 5, 5);
		bath.logicScript = decorBathRoom;
		bath.btn0 = parts.categories[0]; bath.btn1 = parts.categories[1]; bath.btn2 = parts.categories[2];
		bath.btn3 = parts.categories[3]; bath.btn4 = parts.categories[4];
		bath.btnLeft = parts.left; bath.btnRight = parts.right; bath.btnExit = parts.exit; bath.btnSelect = parts.select;
		bath.btnCoins = parts.coins; bath.ControlFlow = flowObject.transform; bath.ControlCoins = coins.transform;
		bath.newItemBadges = parts.badges; bath.activeButtons = parts.highlights;
		bath.ElementName = parts.name; bath.ElementNameFront = parts.nameFront;
		bath.coloringScript = ColorWheel(screen, out bath.forColoring);

		screen = roomsInterface.RoomsInterface[7];
		BedroomDecorInterface bed = screen.AddComponent<BedroomDecorInterface>();
		parts = DecorScreen(screen, 6, 6);
		bed.logicScript = decorBedRoom;
		bed.btn0 = parts.categories[0]; bed.btn1 = parts.categories[1]; bed.btn2 = parts.categories[2];
		bed.btn3 = parts.categories[3]; bed.btn4 = parts.categories[4]; bed.btn5 = parts.categories[5];
		bed.btnLeft = parts.left; bed.btnRight = parts.right; bed.btnExit = parts.exit; bed.btnSelect = parts.select;
		bed.btnCoins = parts.coins; bed.ControlFlow = flowObject.transform; bed.ControlCoins = coins.transform;
		bed.newItemBadges = parts.badges; bed.activeButtons = parts.highlights;
		bed.ElementName = parts.name; bed.ElementNameFront = parts.nameFront;
	}

	/// <summary>
	/// The dress-up room rooms3D[8] (the wardrobe's Object2) and its screen RoomsInterface[8]: the six category buttons,
	/// the eye-colour button (EyeColor: category 5, highlight 6), arrows, select, coins, exit and the colour wheel.
	/// </summary>
	static void DressUp()
	{
		GameObject screen = roomsInterface.RoomsInterface[8];
		CharacterDressUpInterface dress = screen.AddComponent<CharacterDressUpInterface>();
		DecorParts parts = DecorScreen(screen, 6, 7);
		dress.logicScript = wardrobe;
		dress.btn0 = parts.categories[0]; dress.btn1 = parts.categories[1]; dress.btn2 = parts.categories[2];
		dress.btn3 = parts.categories[3]; dress.btn4 = parts.categories[4]; dress.btn5 = parts.categories[5];
		dress.btn6 = Make.Button("EyeColor", screen.transform, new Vector3(2.2f, -3.2f, 0)).transform;
		dress.btnLeft = parts.left; dress.btnRight = parts.right; dress.btnExit = parts.exit; dress.btnSelect = parts.select;
		dress.btnCoins = parts.coins; dress.ControlFlow = flowObject.transform; dress.ControlCoins = coins.transform;
		dress.newItemBadges = parts.badges; dress.activeButtons = parts.highlights;
		dress.ElementName = parts.name; dress.ElementNameFront = parts.nameFront;
		dress.coloringScript = ColorWheel(screen, out dress.forColoring);
	}

	/// <summary>What every decor and dress-up screen holds.</summary>
	class DecorParts
	{
		public Transform[] categories;
		public Transform left, right, exit, select, coins;
		public GameObject[] badges, highlights;
		public TextMesh name, nameFront;
	}

	/// <summary>
	/// A decor screen's buttons: Category0.. along the bottom, each with its new-items badge (child 1 the count) and its
	/// highlight; ArrowLeft, ArrowRight, SelectButton (children Selected, LockedUntilLevel (2, 3: the level), Select,
	/// Premium, Buy (4, 5: the price), as SelectButtonInterface switches them), DecorCoins, DecorExit and the element's name.
	/// </summary>
	static DecorParts DecorScreen(GameObject screen, int categories, int highlights)
	{
		Transform t = screen.transform;
		DecorParts parts = new DecorParts();
		parts.categories = new Transform[categories];
		parts.badges = new GameObject[categories];
		for (int i = 0; i < categories; i++)
		{
			parts.categories[i] = Make.Button("Category" + i, t, new Vector3(-2.2f + 0.75f * i, -4.2f, 0)).transform;
			parts.badges[i] = Make.Off(Make.Obj("Badge", parts.categories[i], new Vector3(0.3f, 0.3f, -0.1f)));
			Make.Obj("Icon", parts.badges[i].transform, typeof(SpriteRenderer));
			Make.Text("Count", parts.badges[i].transform, Vector3.zero);
		}
		parts.highlights = new GameObject[highlights];
		for (int i = 0; i < highlights; i++)
			parts.highlights[i] = Make.Off(Make.Obj("Highlight" + i, t, new Vector3(-2.2f + 0.75f * i, -4.2f, 0.1f), typeof(SpriteRenderer)));
		parts.left = Make.Button("ArrowLeft", t, new Vector3(-2.2f, 0, 0)).transform;
		parts.right = Make.Button("ArrowRight", t, new Vector3(2.2f, 0, 0)).transform;
		parts.exit = Make.Button("DecorExit", t, new Vector3(-2.2f, 4.3f, 0)).transform;
		parts.coins = Make.Button("DecorCoins", t, new Vector3(2, 4.3f, 0)).transform;
		parts.select = Make.Button("SelectButton", t, new Vector3(0, -3, 0), typeof(SelectButtonInterface)).transform;
		string[] states = { "Selected", "LockedUntilLevel", "Select", "Premium", "Buy" };
		for (int i = 0; i < states.Length; i++)
		{
			Transform state = Make.Off(Make.Obj(states[i], parts.select)).transform;
			Make.Obj("Background", state, typeof(SpriteRenderer));
			Make.Obj("Icon", state, typeof(SpriteRenderer));
			if (i == 1)
			{
				Make.Text("Level", state, Vector3.zero);
				Make.Text("LevelShadow", state, Vector3.zero);
			}
			if (i == 4)
			{
				Make.Obj("Coin", state, typeof(SpriteRenderer));
				Make.Obj("Label", state, typeof(TextMesh));
				Make.Text("Price", state, Vector3.zero);
				Make.Text("PriceShadow", state, Vector3.zero);
			}
		}
		parts.name = Make.Text("ElementName", t, new Vector3(0, -2, 0));
		parts.nameFront = Make.Text("ElementNameFront", t, new Vector3(0, -2, -0.1f));
		return parts;
	}

	/// <summary>
	/// The colour wheel (SliderClickerRotational, centred where it turns, at (0, -9.45)): one button more than a palette
	/// has colours (child 0/0 the colour), which it lays out on its rim; WheelBackground takes the drags. Its companion
	/// object is given back in forColoring. Both start hidden, as the screens show them.
	/// </summary>
	static Transform ColorWheel(GameObject screen, out GameObject forColoring)
	{
		SliderClickerRotational wheel = Make.Off(Make.Obj("ColorWheel", screen.transform, new Vector3(0, -9.45f, 0),
			typeof(SliderClickerRotational))).GetComponent<SliderClickerRotational>();
		Transform colors = Make.Obj("Colors", wheel.transform).transform;
		for (int i = 0; i <= Palette.Length; i++)
		{
			Transform button = Make.Button("Color" + i, colors, Vector3.zero, typeof(Animation)).transform;
			Make.Obj("Fill", Make.Obj("Icon", button).transform, typeof(SpriteRenderer));
		}
		wheel.objekat_koji_se_rotira = wheel.parent_od_dugmica = colors;
		wheel.pozadina_za_kliktanje = Make.Button("WheelBackground", wheel.transform, new Vector3(0, 6.9f, 1)).transform;
		wheel.pozadina_za_kliktanje.localScale = new Vector3(5.6f, 1.5f, 1);
		wheel.InterfejsSkripta = screen.transform;
		forColoring = Make.Off(Make.Obj("ForColoring", screen.transform, new Vector3(0, -3.6f, 0.2f), typeof(SpriteRenderer)));
		return wheel.transform;
	}

	/// <summary>The full screens, fullScreen[i] in the order of FullScreenController.type.</summary>
	static void FullScreens()
	{
		MiniGames(fullScreens.fullScreen[(int)FullScreenController.type.MiniGames]);
		Wardrobe();
		LevelUp(fullScreens.fullScreen[(int)FullScreenController.type.LevelUp]);
		LevelUpGrow(fullScreens.fullScreen[(int)FullScreenController.type.LevelUpGrow]);
		LevelUpAboveMax(fullScreens.fullScreen[(int)FullScreenController.type.LevelUpAboveMax]);
		CoinsShop(fullScreens.fullScreen[(int)FullScreenController.type.CoinsShop]);
		FoodShop(fullScreens.fullScreen[(int)FullScreenController.type.FoodShop]);
		BuyFullGame(fullScreens.fullScreen[(int)FullScreenController.type.BuyFullGame]);
		SpecialOffer(fullScreens.fullScreen[(int)FullScreenController.type.SpecialOffer]);
		SaveGameScreen(fullScreens.fullScreen[(int)FullScreenController.type.SaveGame]);
		LoadGameScreen(fullScreens.fullScreen[(int)FullScreenController.type.LoadGame]);
		LevelInfo(fullScreens.fullScreen[(int)FullScreenController.type.LevelInfo]);
		Settings(fullScreens.fullScreen[(int)FullScreenController.type.Settings]);
		HowToPlay(fullScreens.fullScreen[(int)FullScreenController.type.HowToPlay]);
		LegalSupport(fullScreens.fullScreen[(int)FullScreenController.type.LegalSupport]);
		Credits(fullScreens.fullScreen[(int)FullScreenController.type.Credits]);
		Privacy(fullScreens.fullScreen[(int)FullScreenController.type.Privacy]);
		Language(fullScreens.fullScreen[(int)FullScreenController.type.Language]);
		ShareImage(fullScreens.fullScreen[(int)FullScreenController.type.ShareImage]);
		Subscribe(fullScreens.fullScreen[(int)FullScreenController.type.Subscribe]);
	}

	/// <summary>
	/// The mini-games menu: eight game buttons (scenes 3 to 10) and four other-game buttons, numbered by
	/// SliderClicker, each other game with its download or open icon; X and Back to the room.
	/// </summary>
	static void MiniGames(GameObject screen)
	{
		MiniGamesFullScreenInterface menu = screen.AddComponent<MiniGamesFullScreenInterface>();
		menu.ControlFlow = flowObject.transform;
		menu.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		menu.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		Transform list = NumberedButtons(screen, "MiniGame", new[] { "BubbleSmash", "Flappy", "XO", "Spikes", "Snake", "WatchOut",
			"Jump", "BananaMania", "LadyDog", "Panda", "Pinocchio", "Dog" });
		for (int i = 0; i < 4; i++)
		{
			IfGameIsInstalledIconChange icon = list.GetChild(8 + i).gameObject.AddComponent<IfGameIsInstalledIconChange>();
			icon.type = (IfGameIsInstalledIconChange.gameFieldType)i;
			icon._download = Make.Obj("Download", icon.transform).transform;
			icon._openGame = Make.Obj("OpenGame", icon.transform).transform;
		}
	}

	/// <summary>
	/// Settings: six numbered buttons (How to play, Language, Legal and support, Load, Save, Privacy), the sound
	/// and notification switches, each with its on and off marker; X and Back to the room.
	/// </summary>
	static void Settings(GameObject screen)
	{
		SettingsFullScreenInterface settings = screen.AddComponent<SettingsFullScreenInterface>();
		settings.ControlFlow = flowObject.transform;
		settings.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		settings.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		NumberedButtons(screen, "Settings", new[] { "HowToPlayButton", "LanguageButton", "LegalSupportButton", "LoadGameButton",
			"SaveGameButton", "PrivacyButton" });
		settings.soundButton = Make.Button("SoundButton", screen.transform, new Vector3(-2, -6, 0)).transform;
		settings.soundOnMark = Make.Obj("SoundOn", settings.soundButton);
		settings.soundOffMark = Make.Obj("SoundOff", settings.soundButton);
		settings.notificationButton = Make.Button("NotificationButton", screen.transform, new Vector3(2, -6, 0)).transform;
		settings.notificationOnMark = Make.Obj("NotificationsOn", settings.notificationButton);
		settings.notificationOffMark = Make.Obj("NotificationsOff", settings.notificationButton);
	}

	static void HowToPlay(GameObject screen)
	{
		HowToPlayFullScreenInterface howTo = screen.AddComponent<HowToPlayFullScreenInterface>();
		howTo.ControlFlow = flowObject.transform;
		howTo.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		howTo.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
	}

	/// <summary>Legal and support: contact, privacy page, credits and FAQ, numbered by SliderClicker; X and Back.</summary>
	static void LegalSupport(GameObject screen)
	{
		LegalAndSupportFullScreenInterface legal = screen.AddComponent<LegalAndSupportFullScreenInterface>();
		legal.ControlFlow = flowObject.transform;
		legal.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		legal.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		NumberedButtons(screen, "Legal", new[] { "ContactUsButton", "PrivacyPolicyButton", "CreditsButton", "FAQButton" });
	}

	/// <summary>Credits: the two links that open their pages; X and Back.</summary>
	static void Credits(GameObject screen)
	{
		CreditsFullScreenInterface credits = screen.AddComponent<CreditsFullScreenInterface>();
		credits.ControlFlow = flowObject.transform;
		credits.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		credits.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		credits.incompetechLink = Make.Button("MusicLink", screen.transform, new Vector3(0, 0, 0)).transform;
		credits.ccatribLink = Make.Button("LicenceLink", screen.transform, new Vector3(0, -1, 0)).transform;
	}

	/// <summary>Privacy: the nine numbered rows of the privacy text; X and Back.</summary>
	static void Privacy(GameObject screen)
	{
		PrivacyFullScreenInterface privacy = screen.AddComponent<PrivacyFullScreenInterface>();
		privacy.ControlFlow = flowObject.transform;
		privacy.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		privacy.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		NumberedButtons(screen, "Privacy", new[] { "PrivacyIntro", "PrivacyContact", "PrivacyAds", "PrivacySocial", "PrivacyAdNetwork",
			"PrivacyAdNetwork2", "PrivacyAdNetwork3", "PrivacyAnalytics", "PrivacyMail" });
	}

	/// <summary>
	/// Language: one numbered button a language (English, Arabic) with its marker; X and Back. Localization hands the
	/// chosen language's texts out, the level label's too.
	/// </summary>
	static void Language(GameObject screen)
	{
		LanguageFullScreenInterface language = screen.AddComponent<LanguageFullScreenInterface>();
		language.ControlFlow = flowObject.transform;
		language.LanguageControl = localization.transform;
		localization.Level = level;
		language.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		language.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		Transform list = NumberedButtons(screen, "Language", new[] { "English", "Arabic" });
		language.selectedLanguage = new GameObject[list.childCount];
		for (int i = 0; i < list.childCount; i++)
			language.selectedLanguage[i] = Make.Obj("Selected", list.GetChild(i));
	}

	/// <summary>
	/// The share screen: the picture in its frame (AdjustPictureFrame places it from the picture's ratio), and the
	/// buttons save-and-close, Instagram, Twitter, Facebook and share, in the order CheckAppsAndReorderShareImageBtns
	/// keeps them. ScreenShotController takes the picture (the HUD hidden meanwhile) and opens this screen.
	/// </summary>
	static void ShareImage(GameObject screen)
	{
		CheckAppsAndReorderShareImageBtns order = screen.AddComponent<CheckAppsAndReorderShareImageBtns>();
		string[] names = { "SaveButton", "InstagramButton", "TwitterButton", "FacebookButton", "ShareButton" };
		order.btns = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
			order.btns[i] = Make.Button(names[i], screen.transform, new Vector3(0, -4, 0)).transform;
		screen.AddComponent<ShareImageFullScreenInterface>().ControlFlow = flowObject.transform;

		ScreenShotController shot = Make.Obj("ScreenShotController", null, typeof(ScreenShotController)).GetComponent<ScreenShotController>();
		shot.picture = Make.Obj("Picture", screen.transform, new Vector3(0, 1, 0), typeof(MeshRenderer));
		shot.takenPic = new Material();
		shot.picture.GetComponent<MeshRenderer>().material = shot.takenPic;
		AdjustPictureFrame frame = Make.Obj("Frame", screen.transform, new Vector3(0, 1, 0), typeof(AdjustPictureFrame)).GetComponent<AdjustPictureFrame>();
		frame.leftFrame = Make.Obj("LeftFrame", frame.transform).transform;
		frame.rightFrame = Make.Obj("RightFrame", frame.transform).transform;
		frame.scalableFrame = Make.Obj("ScalableFrame", frame.transform).transform;
		shot.ObjectsToTurnOffDurringScreenshot = new[] { hud };
		shot.ctrlFlow = flow;
	}

	/// <summary>
	/// The newsletter screen (EmailSubscription): the name and e-mail input fields on the colliders NameDugme and
	/// EmailDugme (ending the name moves to the e-mail), their error notes, Send and X, the form and panel it moves,
	/// the sending loader and the eleven texts Localize fills. Its address comes from env NEWSLETTER_URL.
	/// </summary>
	static void Subscribe(GameObject screen)
	{
		EmailSubscription subscription = screen.AddComponent<EmailSubscription>();
		if (Program.NewsletterUrl != null) subscription.subscribeUrl = Program.NewsletterUrl;
		subscription.HudCamera = hudCamera;
		subscription.ControlFlow = flowObject.transform;
		subscription.panel = Make.Obj("Panel", screen.transform).transform;
		subscription.introTekst = Make.Obj("IntroText", subscription.panel);
		subscription.forma = Make.Obj("Form", subscription.panel).transform;
		subscription.nameField = Field("NameDugme", subscription.forma, 0);
		subscription.emailField = Field("EmailDugme", subscription.forma, -1.5f);
		subscription.nameField.onEndEdit.AddListener(text => subscription.EndEditName());
		subscription.emailField.onEndEdit.AddListener(text => subscription.EndEditEmail());
		subscription.errorName = Make.Off(Make.Obj("ErrorName", subscription.forma));
		subscription.errorEmail = Make.Off(Make.Obj("ErrorEmail", subscription.forma));
		Transform send = Make.Button("SendDugme", subscription.forma, new Vector3(0, -3, 0)).transform;
		Make.Button("xDugmeSubscribe", screen.transform, new Vector3(4, 8, 0));
		subscription.loader = Make.Off(Make.Obj("SendingLoader", screen.transform));
		subscription.texts = new[] {
			Make.Text("Title", subscription.panel, Vector3.zero), Make.Text("TitleShadow", subscription.panel, Vector3.zero),
			Make.Text("Text", subscription.introTekst.transform, Vector3.zero), Make.Text("Note", subscription.forma, Vector3.zero),
			Make.Text("Text", subscription.errorName.transform, Vector3.zero), Make.Text("Text", subscription.errorEmail.transform, Vector3.zero),
			Make.Text("Text", subscription.loader.transform, Vector3.zero), Make.Text("Text", send, Vector3.zero),
			Make.Text("TextShadow", send, Vector3.zero), Make.Text("Thanks", subscription.panel, Vector3.zero),
			Make.Text("Header", screen.transform, Vector3.zero) };
		localization.Subscription = subscription;
	}

	/// <summary>An input field on a collider (a tap on it gives it the focus), with its placeholder text.</summary>
	static UnityEngine.UI.InputField Field(string name, Transform parent, float y)
	{
		UnityEngine.UI.InputField field = Make.Button(name, parent, new Vector3(0, y, 0), typeof(UnityEngine.UI.InputField))
			.GetComponent<UnityEngine.UI.InputField>();
		field.placeholder = Make.Obj("Placeholder", field.transform, typeof(UnityEngine.UI.Text)).GetComponent<UnityEngine.UI.Text>();
		return field;
	}

	/// <summary>
	/// A full screen's numbered buttons: child 0 of the screen holds SliderClicker, its child 0 the list of buttons.
	/// </summary>
	static Transform NumberedButtons(GameObject screen, string prefix, string[] names)
	{
		GameObject clicker = Make.Obj("Buttons", screen.transform, typeof(SliderClicker));
		clicker.transform.SetAsFirstSibling();
		Transform list = Make.Obj("List", clicker.transform).transform;
		for (int i = 0; i < names.Length; i++)
			Make.Button(names[i], list, new Vector3(0, 6 - i, 0));
		clicker.GetComponent<SliderClicker>().brojElemenata = names.Length;
		return list;
	}

	/// <summary>
	/// The coins shop: fourteen rows of ways to earn coins, numbered by SliderClicker in the order of ButtonClicked
	/// (the special offer, ButtonsArray[1], is the fourteenth); each row's child 0 is its tint. X to the room.
	/// </summary>
	static void CoinsShop(GameObject screen)
	{
		screen.name = "Full Screen (6) - Coins Shop";
		CoinsShopFullScreenInterface shop = screen.AddComponent<CoinsShopFullScreenInterface>();
		shop.ControlFlow = flowObject.transform;
		shop.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		shop.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		Transform list = NumberedButtons(screen, "Row", new[] { "BuyFullGameRow", "VideoRow", "SubscribeRow", "InviteRow", "FollowVKRow",
			"YouTubeRow", "LikePageRow", "LikeCompanyRow", "ShareRow", "TweetRow", "FollowTwitterRow", "MiniGamesRow", "EmptyRow", "SpecialOfferRow" });
		shop.ButtonsArray = new Transform[list.childCount];
		for (int i = 0; i < list.childCount; i++)
		{
			Make.Obj("Tint", list.GetChild(i), typeof(SpriteRenderer));
			shop.ButtonsArray[i == 0 ? 0 : i == list.childCount - 1 ? 1 : i + 1] = list.GetChild(i);
		}
		shop.inappPrice = Make.Text("Price", list.GetChild(0), Vector3.zero);
		shop.inappPriceSpecial = Make.Text("Price", list.GetChild(list.childCount - 1), Vector3.zero);
	}

	/// <summary>
	/// The potion shop: potions Hrana0..Hrana3 with their prices, tapped through the HUD camera by name; a bought
	/// potion falls from its place into the basket (AddedFood, emptied each time the shop opens). ExitButton to the
	/// room, CoinsHolderButton to the coins shop.
	/// </summary>
	static void FoodShop(GameObject screen)
	{
		FoodShopFullScreenInterface shop = screen.AddComponent<FoodShopFullScreenInterface>();
		shop.ControlFlow = flowObject.transform;
		shop.HudCamera = hudCamera;
		shop.ControlCoins = coins.transform;
		shop.holderZaKupljenuHranu = Make.Obj("Basket", screen.transform, new Vector3(0, -5, 0), typeof(AddedFood)).transform;
		Make.Button("ExitButton", screen.transform, new Vector3(4, 8, 0));
		Make.Button("CoinsHolderButton", screen.transform, new Vector3(-4, 8, 0));
		const int potions = 4; // energy, hungry, max and size
		Transform prefabs = Make.Off(Make.Obj("Potions", screen.transform)).transform;
		shop.hraneZaPozicije = new Transform[potions];
		shop.hraneKojePadaju = new GameObject[potions];
		shop.ceneProizvoda = new TextMesh[potions];
		for (int i = 0; i < potions; i++)
		{
			Transform potion = Make.Button("Hrana" + i, screen.transform, new Vector3(-3 + 2 * i, 0, 0)).transform;
			shop.ceneProizvoda[i] = Make.Text("Price", potion, new Vector3(0, -1, 0));
			shop.hraneZaPozicije[i] = potion;
			shop.hraneKojePadaju[i] = Make.Obj("Hrana" + i, prefabs, typeof(SpriteRenderer), typeof(PadajPotion));
		}
	}

	/// <summary>The offer to buy the full game: showcase objects, particles, the buy button and X.</summary>
	static void BuyFullGame(GameObject screen)
	{
		BuyFullGameFullScreenInterface offer = screen.AddComponent<BuyFullGameFullScreenInterface>();
		offer.ControlFlow = flowObject.transform;
		offer.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		offer.buyFullGameButton = Make.Button("BuyButton", screen.transform, new Vector3(0, -6, 0)).transform;
		offer.particles = Make.Obj("Particles", screen.transform, typeof(ParticleSystem)).transform;
		offer.fullGameObjects = Showcase(screen.transform);
	}

	/// <summary>The special offer: as the full-game offer, with the regular and the special price.</summary>
	static void SpecialOffer(GameObject screen)
	{
		BuySpecialOfferFullScreenInterface offer = screen.AddComponent<BuySpecialOfferFullScreenInterface>();
		offer.ControlFlow = flowObject.transform;
		offer.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		offer.buyFullGameButton = Make.Button("BuyButton", screen.transform, new Vector3(0, -6, 0)).transform;
		offer.particles = Make.Obj("Particles", screen.transform, typeof(ParticleSystem)).transform;
		offer.fullGameObjects = Showcase(screen.transform);
		offer.inappPrice = Make.Text("Price", screen.transform, new Vector3(-2, -4, 0));
		offer.inappPriceSpecial = Make.Text("SpecialPrice", screen.transform, new Vector3(2, -4, 0));
	}

	/// <summary>What the offers show one at a time.</summary>
	static Transform[] Showcase(Transform screen)
	{
		Transform[] showcase = new Transform[3];
		for (int i = 0; i < showcase.Length; i++)
			showcase[i] = Make.Off(Make.Obj("Showcase" + i, screen, typeof(SpriteRenderer))).transform;
		return showcase;
	}

	/// <summary>
	/// The save screen and the load screen: one numbered button (the game keeps one save), X and Back, all sent by
	/// SliderClicker.
	/// </summary>
	static void SaveGameScreen(GameObject screen)
	{
		screen.AddComponent<SaveGameFullScreenInterface>().ControlFlow = flowObject.transform;
		SaveLoadButtons(screen, "SaveButton");
	}

	static void LoadGameScreen(GameObject screen)
	{
		screen.AddComponent<LoadGameFullScreenInterface>().ControlFlow = flowObject.transform;
		SaveLoadButtons(screen, "LoadButton");
	}

	static void SaveLoadButtons(GameObject screen, string name)
	{
		Transform clicker = NumberedButtons(screen, name, new[] { name }).parent;
		Make.Button("XButton", clicker, new Vector3(4, 8, 0));
		Make.Button("BackButton", clicker, new Vector3(-4, 8, 0));
	}

	/// <summary>
	/// The level info screen: the map of levels 0..67 (numbered by SliderClicker on the map's child 0, the pet jumping
	/// over them), the items a level unlocks, the pet's name field and size; Map, Ach, EditName, X and Back.
	/// </summary>
	static void LevelInfo(GameObject screen)
	{
		LevelInfoFullScreenInterface info = screen.AddComponent<LevelInfoFullScreenInterface>();
		info.ControlFlow = flowObject.transform;
		info.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		info.xButton2 = Make.Button("XButton2", screen.transform, new Vector3(4, 7, 0)).transform;
		info.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		info.MapButton = Make.Button("MapButton", screen.transform, new Vector3(-2, 8, 0)).transform;
		info.AchButton = Make.Button("AchButton", screen.transform, new Vector3(0, 8, 0)).transform;
		info.EditNameButton = Make.Button("EditNameButton", screen.transform, new Vector3(2, 8, 0)).transform;
		info.size = new[] { Make.Text("Size", screen.transform, new Vector3(0, 7, 0)) };
		info.lvlNo = new TextMesh[0];
		info.items = new Transform[0];
		info.LevelInfo = Make.Off(Make.Obj("Info", screen.transform));
		info.Map = Make.Obj("Map", screen.transform, typeof(LevelInfoMap));
		LevelInfoMap map = info.Map.GetComponent<LevelInfoMap>();

		string[] levels = new string[68];
		for (int i = 0; i < levels.Length; i++)
			levels[i] = "Level" + i;
		Transform list = NumberedButtons(info.Map, "Level", levels);
		list.parent.GetComponent<SliderClicker>().dozvoljenSwipe = true;
		map.levels = new Transform[list.childCount];
		string[] state = { "Base", "Active", "Ring", "Shine", "Current", "Glow", "Locked" };
		for (int i = 0; i < list.childCount; i++)
		{
			Transform level = map.levels[i] = list.GetChild(i);
			level.gameObject.AddComponent<LevelInfoMapButton>();
			Transform states = Make.Obj("State", level).transform;
			for (int k = 0; k < state.Length; k++)
				Make.Obj(state[k], states, typeof(SpriteRenderer)).SetActive(k == 1 || k == 4 || k == 6);
			Make.Off(Make.Obj("Path", level));
			Transform number = Make.Obj("Number", level).transform;
			Make.Text("Text", number, Vector3.zero);
			Make.Text("Shadow", number, Vector3.zero);
		}
		map.MapButtons = list;
		map.JumpingTooth = Make.Obj("JumpingTooth", list).transform;
		Make.Obj("Tooth", map.JumpingTooth, typeof(Animator));

		map.DressUp = wardrobe.transform;
		map.DecorLiving = decorLiving.transform;
		map.DecorKitchen = decorKitchen.transform;
		map.DecorBathroom = decorBathRoom.transform;
		map.DecorBedroom = decorBedRoom.transform;

		map.ElementsHolder = Make.Obj("ElementsHolder", info.Map.transform);
		Transform elements = Make.Obj("Elements", map.ElementsHolder.transform, typeof(Animator)).transform;
		map.elementsHolderCollider = Make.Button("ElementsBackground", elements, Vector3.zero).transform;
		map.unlockText = Make.Text("UnlockText", elements, new Vector3(0, 1, 0));
		map.elements = new Transform[3];
		for (int i = 0; i < map.elements.Length; i++)
		{
			ElementsToUnlockInterface element = Make.Obj("Element" + i, elements, new Vector3(-2 + 2 * i, 0, 0),
				typeof(ElementsToUnlockInterface)).GetComponent<ElementsToUnlockInterface>();
			map.elements[i] = element.transform;
			element.icons = new GameObject[28];
			for (int k = 0; k < element.icons.Length; k++)
				element.icons[k] = Make.Off(Make.Obj("Icon" + k, element.transform, typeof(SpriteRenderer)));
			element.textt = Make.Text("Text", Make.Obj("Name", element.transform, typeof(FixTextLevelUpItems)).transform, Vector3.zero);
		}

		map.panel = Make.Obj("Panel", info.Map.transform).transform;
		map.buttonsHolder = Make.Off(Make.Obj("ButtonsHolder", map.panel)).transform;
		map.nameField = Make.Obj("NameField", map.panel, typeof(UnityEngine.UI.InputField)).GetComponent<UnityEngine.UI.InputField>();
		map.nameField.onEndEdit.AddListener(info.FinishedInputName);
		map.CharacterName = Make.Obj("Name", map.nameField.transform, typeof(UnityEngine.UI.Text)).GetComponent<UnityEngine.UI.Text>();
		map.PlaceholderName = Make.Obj("Placeholder", map.nameField.transform, typeof(UnityEngine.UI.Text)).GetComponent<UnityEngine.UI.Text>();
		map.nameField.placeholder = map.PlaceholderName;
	}

	/// <summary>The dialogs, dialogs[i] in the order of DialogController.type.</summary>
	static void Dialogs()
	{
		TooTired(dialogs.dialogs[(int)DialogController.type.ToTired]);
		TooSick(dialogs.dialogs[(int)DialogController.type.ToSick]);
		WatchVideo(dialogs.dialogs[(int)DialogController.type.WatchVideoForCoins]);
		Reward(dialogs.dialogs[(int)DialogController.type.RewardFBVideoTWVK]);
		SpecialOffers(dialogs.dialogs[(int)DialogController.type.SpecialOffers]);
		SuccessfulSave(dialogs.dialogs[(int)DialogController.type.SuccessfulSave]);
		ErrorSaving(dialogs.dialogs[(int)DialogController.type.ErrorSavingGame]);
		Rate1(dialogs.dialogs[(int)DialogController.type.Rate1]);
		Rate2(dialogs.dialogs[(int)DialogController.type.Rate2]);
		VolumeAndroid(dialogs.dialogs[(int)DialogController.type.VolumeAndroid]);
		NotEnoughCoins(dialogs.dialogs[(int)DialogController.type.NotEnoughCoins]);
		AfterInApp(dialogs.dialogs[11]);
	}

	/// <summary>The thanks for a purchase (ShowDialog opens dialogs[11] for AfterInAPP): OK and X close it.</summary>
	static void AfterInApp(GameObject dialog)
	{
		AfterInAppDialog thanks = dialog.AddComponent<AfterInAppDialog>();
		thanks.ControlDialogs = flowObject.transform;
		thanks.xButton = Make.Button("AfterInAppX", dialog.transform, new Vector3(3, 3, 0)).transform;
		thanks.okButton = Make.Button("AfterInAppOk", dialog.transform, new Vector3(0, -2, 0)).transform;
	}

	/// <summary>Not enough coins: to the coins shop, or X.</summary>
	static void NotEnoughCoins(GameObject dialog)
	{
		NotEnoughCoinsDialog notEnough = dialog.AddComponent<NotEnoughCoinsDialog>();
		notEnough.ControlDialogs = notEnough.ControlFlow = flowObject.transform;
		notEnough.xButton = Make.Button("NotEnoughCoinsX", dialog.transform, new Vector3(2.2f, 3, -1)).transform;
		notEnough.GoToShopButton = Make.Button("GoToShopButton", dialog.transform, new Vector3(0, -1, -1)).transform;
	}

	/// <summary>The first rate dialog: three smileys (the happy one leads to the second dialog) and X.</summary>
	static void Rate1(GameObject dialog)
	{
		RateDialog rate = dialog.AddComponent<RateDialog>();
		rate.ControlDialogs = flowObject.transform;
		rate.xButton = Make.Button("XButton", dialog.transform, new Vector3(4, 4, 0)).transform;
		rate.SmileySad = Make.Button("SmileySad", dialog.transform, new Vector3(-2, 0, 0)).transform;
		rate.SmileyNeutral = Make.Button("SmileyNeutral", dialog.transform, new Vector3(0, 0, 0)).transform;
		rate.SmileyHappy = Make.Button("SmileyHappy", dialog.transform, new Vector3(2, 0, 0)).transform;
	}

	/// <summary>The second rate dialog: the question for each store (Android shown), OK to rate, No and X.</summary>
	static void Rate2(GameObject dialog)
	{
		Rate2Dialog rate = dialog.AddComponent<Rate2Dialog>();
		rate.ControlDialogs = flowObject.transform;
		rate.xButton = Make.Button("XButton", dialog.transform, new Vector3(4, 4, 0)).transform;
		rate.wouldYouLikeToRateAndroid = Make.Obj("WouldYouLikeToRateAndroid", dialog.transform);
		rate.wouldYouLikeToRateiOS = Make.Obj("WouldYouLikeToRateiOS", dialog.transform);
		rate.wouldYouLikeToRateWindows = Make.Obj("WouldYouLikeToRateWindows", dialog.transform);
		rate.okButton = Make.Button("OkButton", dialog.transform, new Vector3(-2, -2, 0)).transform;
		rate.noButton = Make.Button("NoButton", dialog.transform, new Vector3(2, -2, 0)).transform;
	}

	/// <summary>The turn-up-the-volume reminder: OK and X close it.</summary>
	static void VolumeAndroid(GameObject dialog)
	{
		VolumeDialog volume = dialog.AddComponent<VolumeDialog>();
		volume.ControlDialogs = flowObject.transform;
		volume.xButton = Make.Button("XButton", dialog.transform, new Vector3(4, 4, 0)).transform;
		volume.okButton = Make.Button("OkButton", dialog.transform, new Vector3(0, -2, 0)).transform;
	}

	/// <summary>The offer of a video for coins: the reward it brings, Watch and X.</summary>
	static void WatchVideo(GameObject dialog)
	{
		WatchVideoForCoinsDialog watch = dialog.AddComponent<WatchVideoForCoinsDialog>();
		watch.ControlDialogs = flowObject.transform;
		watch.xButton = Make.Button("WatchX", dialog.transform, new Vector3(3, 3, 0)).transform;
		watch.watchButton = Make.Button("WatchButton", dialog.transform, new Vector3(0, -2, 0)).transform;
		watch.coinsAmount = Make.Text("Coins", dialog.transform, Vector3.zero);
	}

	/// <summary>The reward for a video or a social action: the coins it gives when closed by X or the background.</summary>
	static void Reward(GameObject dialog)
	{
		RewardDialog reward = dialog.AddComponent<RewardDialog>();
		reward.ControlDialogs = flowObject.transform;
		reward.coinsController = coins.transform;
		reward.bckCollider = Make.Button("RewardBackground", dialog.transform, new Vector3(0, 0, 1)).transform;
		reward.xButton = Make.Button("RewardX", dialog.transform, new Vector3(3, 3, 0)).transform;
		reward.coinsAmount = Make.Text("Coins", dialog.transform, Vector3.zero);
	}

	/// <summary>The dialogs that only tell something and close by X: the special offers and the save results.</summary>
	static void SpecialOffers(GameObject dialog)
	{
		SpecialOffersDialog offers = dialog.AddComponent<SpecialOffersDialog>();
		offers.ControlDialogs = flowObject.transform;
		offers.xButton = Make.Button("SpecialOffersX", dialog.transform, new Vector3(3, 3, 0)).transform;
	}

	static void SuccessfulSave(GameObject dialog)
	{
		SuccessfulSaveDialog saved = dialog.AddComponent<SuccessfulSaveDialog>();
		saved.ControlDialogs = flowObject.transform;
		saved.xButton = Make.Button("SavedX", dialog.transform, new Vector3(3, 3, 0)).transform;
	}

	static void ErrorSaving(GameObject dialog)
	{
		ErrorSavingGameDialog error = dialog.AddComponent<ErrorSavingGameDialog>();
		error.ControlDialogs = flowObject.transform;
		error.xButton = Make.Button("ErrorSavingX", dialog.transform, new Vector3(3, 3, 0)).transform;
	}

	/// <summary>
	/// A decor category of the living room (icon: its level-up icon), its elements as UnlockLevel says. Each element
	/// shows two objects (with a colourable part).
	/// </summary>
	static DressLiving.Category LivingCategory(int icon, string name, DressLiving.Category.Type type, Transform parent, int localization)
	{
		DressLiving.Category category = new DressLiving.Category { categoryName = name, categoryType = type,
			elements = new DressLiving.Element[Items(icon)] };
		for (int k = 0; k < category.elements.Length; k++)
		{
			DressLiving.Element e = category.elements[k] = new DressLiving.Element { elementName = name + k, unlocked = k == 0,
				bought = k == 0, seen = k == 0, active = k == 0, unlockAtLvl = UnlockLevel(icon, k), price = Price(k), premium = k == 2,
				localizationIndex = localization + k, mat = new Material(), materialElements = new DressLiving.MaterialProps { xTiling = 1, yTiling = 1 } };
			e.Object1 = Make.Off(Make.Obj(name + k, parent));
			e.Object2 = Make.Off(Make.Obj(name + k + "Shadow", parent));
			Make.Obj("Color", e.Object1.transform, typeof(SpriteRenderer));
			Make.Obj("Color", e.Object2.transform, typeof(SpriteRenderer));
		}
		return category;
	}
}
