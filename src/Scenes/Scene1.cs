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

	/// <summary>Elements a decor category offers, and the colours of a colourable one.</summary>
	const int Items = 5;
	static readonly Color[] Palette = { Color.white, Color.red, Color.green, Color.blue };

	// What the parts of the scene share, set by Core.
	static MediatorAnimatorController mediator;
	static Camera hudCamera;
	static GameObject flowObject, hud, avatar;
	static ControlFlow flow;
	static ControlRooms rooms;
	static ControlRoomsInterface roomsInterface;
	static FullScreenController fullScreens;
	static DialogController dialogs;
	static ControlCharacterPositionInRooms position;
	static ControlBubbles bubbles;
	static LevelController level;
	static CoinsController coins;
	static EnergyController energy;
	static DressLiving decorLiving;

	public static void Build()
	{
		Core();
		LivingRoom();
		Kitchen();
		BathRoom();
		BedRoom();
		FullScreens();
		Dialogs();
	}

	static void Core()
	{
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

		dialogs.dialogs = new GameObject[Enum.GetNames(typeof(DialogController.type)).Length];
		Transform dialogHolder = Make.Obj("Dialogs", null).transform;
		for (int i = 0; i < dialogs.dialogs.Length; i++)
			dialogs.dialogs[i] = Make.Off(Make.Obj(((DialogController.type)i).ToString(), dialogHolder));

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

		AnimController anim = Make.Obj("AnimController", null, typeof(AnimController)).GetComponent<AnimController>();
		anim.animArray = new AnimController.Animacija[38];
		for (int i = 0; i < anim.animArray.Length; i++)
			anim.animArray[i] = new AnimController.Animacija { animName = "anim" + i, animIndex = i, animLength = 2f, basicStateAnim = i == 0 };
		GameObject listening = Make.Off(Make.Obj("obj4Listening", anim.transform, typeof(slusanjeIsmaranje)));
		Make.Obj("ListeningTrigger", listening.transform);
		MicControlC mic = Make.Obj("KontrolaMikrofona", null, typeof(MicControlC)).GetComponent<MicControlC>();
		mediator.KontrolaMikrofona = mic.transform;
		slusanjeIsmaranje listen = listening.GetComponent<slusanjeIsmaranje>();
		listen.AvatarAnimator = mediator.animCharacter;
		listen.MikrofonSkripta = mic;

		bubbles = Make.Obj("ControlBubbles", hud.transform, typeof(ControlBubbles)).GetComponent<ControlBubbles>();
		bubbles.Obj4Listening = listening;
		bubbles.ControlAvatarPositionInRooms = position.transform;
		bubbles.Bubbles = new GameObject[5];
		for (int i = 0; i < 5; i++)
			bubbles.Bubbles[i] = Make.Off(Make.Obj(((ControlBubbles.type)i) + "Bubble", bubbles.transform));

		// Energies, levels and coins
		level = Make.Obj("LevelController", hud.transform, typeof(LevelController)).GetComponent<LevelController>();
		level.ControlFlow = flowObject.transform;
		level.DialogController = flowObject.transform;
		level.textLevel = Make.Text("TextLevel", level.transform, Vector3.zero);
		level.textLevel_2 = Make.Text("TextLevel2", level.transform, Vector3.zero);
		level.textXP = Make.Text("TextXP", level.transform, Vector3.zero);
		level.textXP_2 = Make.Text("TextXP2", level.transform, Vector3.zero);
		level.star = Make.Obj("Star", level.transform).transform;
		level.barMask = Make.Obj("BarMask", level.transform).transform;
		level.vreme = Make.Text("Vreme", level.transform, Vector3.zero);
		level.vreme2 = Make.Text("Vreme2", level.transform, Vector3.zero);
		level.specialOfferDugme = Make.Obj("SpecialOfferButton", hud.transform);

		coins = Make.Obj("CoinsController", hud.transform, typeof(CoinsController)).GetComponent<CoinsController>();
		coins.HudCamera = hudCamera;
		coins.coinsHolder = Make.Button("CoinsHolder", hud.transform, new Vector3(3, 8, 0)).transform;
		coins.coinsTexts = new[] { Make.Text("CoinsText", coins.coinsHolder, Vector3.zero) };
		mediator.ControlCoins = coins.transform;

		energy = Make.Obj("EnergyController", null, typeof(EnergyController)).GetComponent<EnergyController>();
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

		decorLiving = Make.Obj("DressLiving", null, typeof(DressLiving)).GetComponent<DressLiving>();
		Transform livingProps = Make.Obj("LivingRoomProps", rooms.accessoriesLivingRoom.transform).transform;
		decorLiving.catArray = new[] {
			LivingCategory("Floor", DressLiving.Category.Type.Floor, livingProps, 15),
			LivingCategory("Wall", DressLiving.Category.Type.Wall, livingProps, 20),
			LivingCategory("Rug", DressLiving.Category.Type.Rug, livingProps, 10),
			LivingCategory("GameConsole", DressLiving.Category.Type.GameConsole, livingProps, 0),
			LivingCategory("DentistConsole", DressLiving.Category.Type.DentistConsole, livingProps, 5) };
		decorLiving.palette = new DressLiving.ColoringPalette[Items];
		for (int i = 0; i < Items; i++)
			decorLiving.palette[i] = new DressLiving.ColoringPalette { name = "Palette" + i, list = Palette };
		decorLiving.MainDressUpBadge = Make.Off(Make.Obj("MainDressUpBadge", hud.transform));
		decorLiving.newElementsCountBadge = Make.Text("NewElementsCount", decorLiving.MainDressUpBadge.transform, Vector3.zero);
		mediator.LoaderGoogleGlavna = Make.Off(Make.Obj("LoaderGoogleGlavna", null, typeof(Loader))).transform;
		mediator.EfekatMax = Make.Off(Make.Obj("EfekatMax", null)).transform;
		mediator.EfekatEnergy = Make.Off(Make.Obj("EfekatEnergy", null)).transform;
		mediator.EfekatHungry = Make.Off(Make.Obj("EfekatHungry", null)).transform;
		mediator.EfekatSize = Make.Off(Make.Obj("EfekatSize", null)).transform;
		mediator.CoinsShop = fullScreens.fullScreen[(int)FullScreenController.type.CoinsShop].transform;

		Localization localization = Make.Obj("Localization", null, typeof(Localization)).GetComponent<Localization>();
		localization.DecorLiving = decorLiving;
		localization.ControlNotif = energy.ControlNotif.GetComponent<ControlNotifications>();
		Make.Obj("FirstStart", null, typeof(FirstStart));
	}

	static void LivingRoom()
	{
		GameObject livingRoom = rooms.rooms3D[0];
		livingRoom.AddComponent<LivingRoomMain>();
		LivingRoomMain living = livingRoom.GetComponent<LivingRoomMain>();
		living.ControlFlowTransform = flowObject.transform;
		living.ControlRoomDecor = decorLiving.transform;
		living.EnergyControllerTrans = energy.transform;
		living.ControlBubbles = bubbles.transform;
		living.gameConsoleButtons = new[] { Make.Button("GameConsole", livingRoom.transform, new Vector3(-3, -2, 0)).transform };
		living.dentistConsoleButtons = new[] { Make.Button("DentistConsole", livingRoom.transform, new Vector3(3, -2, 0)).transform };
		living.Kovceg = Make.Button("Kovceg", livingRoom.transform, new Vector3(0, -5, 0));
		mediator.LivingRoom = livingRoom.transform;
	}

	static void Kitchen()
	{
	}

	static void BathRoom()
	{
	}

	static void BedRoom()
	{
	}

	/// <summary>The full screens, fullScreen[i] in the order of FullScreenController.type.</summary>
	static void FullScreens()
	{
		MiniGames(fullScreens.fullScreen[(int)FullScreenController.type.MiniGames]);
	}

	/// <summary>
	/// The mini-games menu: eight game buttons (scenes 3 to 10) and four other-game buttons, numbered by
	/// SliderClicker; X and Back to the room.
	/// </summary>
	static void MiniGames(GameObject screen)
	{
		MiniGamesFullScreenInterface menu = screen.AddComponent<MiniGamesFullScreenInterface>();
		menu.ControlFlow = flowObject.transform;
		menu.xButton = Make.Button("XButton", screen.transform, new Vector3(4, 8, 0)).transform;
		menu.backButton = Make.Button("BackButton", screen.transform, new Vector3(-4, 8, 0)).transform;
		Transform list = NumberedButtons(screen, "MiniGame", new[] { "BubbleSmash", "Flappy", "XO", "Spikes", "Snake", "WatchOut",
			"Jump", "BananaMania", "LadyDog", "Panda", "Pinocchio", "Dog" });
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

	/// <summary>The dialogs, dialogs[i] in the order of DialogController.type.</summary>
	static void Dialogs()
	{
	}

	/// <summary>
	/// A decor category: the first element is the one the room starts with; the others unlock level by level,
	/// cost coins, and the last is premium. Each element shows two objects (with a colourable part).
	/// </summary>
	static DressLiving.Category LivingCategory(string name, DressLiving.Category.Type type, Transform parent, int localization)
	{
		DressLiving.Category category = new DressLiving.Category { categoryName = name, categoryType = type,
			elements = new DressLiving.Element[Items] };
		for (int k = 0; k < Items; k++)
		{
			DressLiving.Element e = category.elements[k] = new DressLiving.Element { elementName = name + k, unlocked = k == 0,
				bought = k == 0, seen = k == 0, active = k == 0, unlockAtLvl = 1 + 2 * k, price = 50 * k, premium = k == Items - 1,
				localizationIndex = localization + k, mat = new Material(), materialElements = new DressLiving.MaterialProps { xTiling = 1, yTiling = 1 } };
			e.Object1 = Make.Off(Make.Obj(name + k, parent));
			e.Object2 = Make.Off(Make.Obj(name + k + "Shadow", parent));
			Make.Obj("Color", e.Object1.transform, typeof(SpriteRenderer));
			Make.Obj("Color", e.Object2.transform, typeof(SpriteRenderer));
		}
		return category;
	}
}
