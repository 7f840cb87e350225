/*
 * Scene 11, the first-run tutorial: the rooms of the main scene (Scene1's builders) with EnergyControllerTutorial in
 * place of EnergyController. The pet asks in turn to be petted, fed, taken to the toilet and put to bed and woken; a
 * hand shows where to tap and a speech bubble what it wants, and the room buttons appear one by one. The skip button
 * ends it at once. After the last step the reward screen (LevelUpAboveMaxFullScreenInterfaceTutorial), then the
 * pet-naming screen (NameYourPet) and the loader to the main scene.
 */
using UnityEngine;

public static class Scene11
{
	public static void Build()
	{
		Scene1.Core(true);
		Scene1.LivingRoom(true);
		Scene1.Kitchen();
		Scene1.BathRoom();
		Scene1.BedRoom();
		NoPotions();
		EnergyControllerTutorial tutorial = Energies();
		Hud(tutorial);

		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		tutorial.loader = loader;
		tutorial.nameYourPetScreen = NameYourPet(Scene1.hudCamera, loader, Scene1.anim.gameObject);
		tutorial.tutorialRewardScreen = Reward(loader, tutorial.nameYourPetScreen);
	}

	/// <summary>
	/// EnergyControllerTutorial in place of EnergyController on the energies' object (which the rooms and the pet point
	/// at), with the same parts: the bars, icons and waves on the HUD, the dirt, the flies, the reminders.
	/// </summary>
	static EnergyControllerTutorial Energies()
	{
		EnergyController main = Scene1.energy;
		EnergyControllerTutorial tutorial = main.gameObject.AddComponent<EnergyControllerTutorial>();
		tutorial.lc = main.lc;
		tutorial.ControlFlow = main.ControlFlow;
		tutorial.ControlCharacterPositionAndScale = main.ControlCharacterPositionAndScale;
		tutorial.grad = main.grad;
		tutorial.DirtyHolder = main.DirtyHolder;
		tutorial.fliesHolder = main.fliesHolder;
		tutorial.ControlNotif = main.ControlNotif;
		tutorial.IconAnimLiving = main.IconAnimLiving; tutorial.IconAnimKitchen = main.IconAnimKitchen;
		tutorial.IconAnimBathroom = main.IconAnimBathroom; tutorial.IconAnimBedroom = main.IconAnimBedroom;
		tutorial.BarLiving = main.BarLiving; tutorial.BarKitchen = main.BarKitchen;
		tutorial.BarBathroom = main.BarBathroom; tutorial.BarBedroom = main.BarBedroom;
		tutorial.waveLivingRoom = main.waveLivingRoom; tutorial.waveKitchen = main.waveKitchen;
		tutorial.waveBathroom = main.waveBathroom; tutorial.waveBedroom = main.waveBedroom;
		Object.DestroyImmediate(main);
		return tutorial;
	}

	/// <summary>
	/// The tutorial sells no potions: the kitchen's potions button (to the food shop) and the bedroom's energy potion
	/// button go (BedRoomMain shows no potion count in the tutorial).
	/// </summary>
	static void NoPotions()
	{
		KitchenMain kitchen = Scene1.rooms.rooms3D[1].GetComponent<KitchenMain>();
		Object.DestroyImmediate(kitchen.potionsButton.gameObject);
		kitchen.potionsButton = null;
		BedRoomMain bed = Scene1.rooms.rooms3D[3].GetComponent<BedRoomMain>();
		Object.DestroyImmediate(bed.PotionsButton.gameObject);
		bed.PotionsButton = null;
	}

	/// <summary>
	/// The tutorial's HUD: MainInterface with the four room buttons (the kitchen, bathroom and bedroom buttons hidden
	/// until their step) and the skip button, EnergyButtonsTutorial laying out the room buttons; the hands (one a step,
	/// in the order EnableHands shows them) and the pet's speech bubbles.
	/// </summary>
	static void Hud(EnergyControllerTutorial tutorial)
	{
		MainInterface main = Make.Obj("MainInterface", Scene1.hud.transform, typeof(MainInterface), typeof(EnergyButtonsTutorial))
			.GetComponent<MainInterface>();
		main.HudCamera = Scene1.hudCamera;
		main.ControlFlow = Scene1.flowObject.transform;
		main.EnergyControllerTrans = tutorial.transform;
		main.buttons = new Transform[System.Enum.GetNames(typeof(ConstSet.MainIButtons)).Length];
		for (int i = 0; i < 4; i++)
			main.buttons[i] = Make.Button(((ConstSet.MainIButtons)i).ToString(), main.transform, new Vector3(0, -4.3f, 0)).transform;
		main.buttons[(int)ConstSet.MainIButtons.SkipTutorialBut] = Make.Button("SkipTutorialBut", main.transform, new Vector3(2.2f, 4.4f, 0)).transform;
		EnergyButtonsTutorial layout = main.GetComponent<EnergyButtonsTutorial>();
		layout.HUDCamera = Scene1.hudCamera;
		layout.energyButtons = new[] { main.buttons[0], main.buttons[1], main.buttons[2], main.buttons[3] };
		tutorial.livingRoomButton = main.buttons[0].gameObject;
		tutorial.kitchenRoomButton = Make.Off(main.buttons[1].gameObject);
		tutorial.bathRoomButton = Make.Off(main.buttons[2].gameObject);
		tutorial.bedRoomButton = Make.Off(main.buttons[3].gameObject);

		Transform holder = Make.Obj("Tutorial", Scene1.hud.transform).transform;
		string[] hands = { "HandPet", "HandKitchenBut", "HandFood", "HandBathBut", "HandToilet", "HandBedBut", "HandLampOff", "HandLampOn" };
		tutorial.Hands = new GameObject[hands.Length];
		for (int i = 0; i < hands.Length; i++)
			tutorial.Hands[i] = Make.Off(Make.Obj(hands[i], holder, typeof(SpriteRenderer)));
		string[] speech = { "SpeechPetMe", "SpeechHungry", "SpeechFeedMe", "SpeechToilet", "SpeechSleepy", "SpeechLightOff", "SpeechLightOn" };
		tutorial.speechMessages = new GameObject[speech.Length];
		for (int i = 0; i < speech.Length; i++)
			tutorial.speechMessages[i] = Make.Off(Make.Obj(speech[i], holder, new Vector3(1.5f, 2.5f, 0), typeof(SpriteRenderer)));
	}

	/// <summary>
	/// The reward for the finished tutorial (its 100 coins are added by EnergyControllerTutorial): X, Back and the
	/// background, held for its first two seconds; X or the background opens the naming screen, or the loader once
	/// the pet has a name.
	/// </summary>
	static GameObject Reward(GameObject loader, GameObject naming)
	{
		GameObject screen = Make.Off(Make.Obj("TutorialReward", null));
		LevelUpAboveMaxFullScreenInterfaceTutorial reward = screen.AddComponent<LevelUpAboveMaxFullScreenInterfaceTutorial>();
		reward.ControlFlow = reward.ControlFullScreenTransform = Scene1.flowObject.transform;
		reward.ControlCoins = Scene1.coins.transform;
		reward.loader = loader;
		reward.nameYourPetScreen = naming;
		reward.colliderForbid = Scene1.LevelUpFrame(screen, out reward.BckGrndColl, out reward.xButton, out reward.backButton);
		return screen;
	}

	/// <summary>
	/// The naming screen, switched off: the pet's name, and the buttons X, OK and Edit (reopens the keyboard) that
	/// NameYourPet finds by name through the HUD camera. Closing it switches the loader on; while it is open
	/// kontrolaAnimacije is hidden.
	/// </summary>
	public static GameObject NameYourPet(Camera hudCamera, GameObject loader, GameObject kontrolaAnimacije)
	{
		GameObject screen = Make.Off(Make.Obj("NameYourPet", null));
		NameYourPet naming = screen.AddComponent<NameYourPet>();
		naming.HudCamera = hudCamera;
		naming.loader = loader;
		naming.kontrolaAnimacije = kontrolaAnimacije;
		naming.imeSlonaTXT = Make.Text("PetName", screen.transform, new Vector3(0, 2, 0));
		Make.Button("xDugme", screen.transform, new Vector3(4, 6, 0));
		Make.Button("OkDugme", screen.transform, new Vector3(0, -3, 0));
		Make.Button("EditDugme", screen.transform, new Vector3(3, 2, 0));
		return screen;
	}
}
