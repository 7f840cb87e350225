/*
 * Scene 11, the first-run tutorial. So far only its end: the pet-naming screen (NameYourPet) that the
 * tutorial's end switches on (EnergyControllerTutorial.TutorialSkiped, LevelUpAboveMaxFullScreenInterfaceTutorial's
 * X) and the loader that then leads to the main scene. Until the tutorial itself is built here, the scene opens
 * straight on the naming screen.
 */
using UnityEngine;

public static class Scene11
{
	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		Camera hudCamera = Make.Obj("HudCamera", null, new Vector3(0, 0, -10), typeof(Camera)).GetComponent<Camera>();
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		GameObject animations = Make.Obj("KontrolaAnimacije", null);
		NameYourPet(hudCamera, loader, animations).SetActive(true);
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
