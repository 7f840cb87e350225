/*
 * Scene 12, the tooth-brushing room: the welcome dialog (WelcomeScrubDialog) opens the room, the object "Controller"
 * with SpecialRoomController, whose two-minute session brushes the teeth (BrushRoomBodyColor on the tooth body) and
 * pays 10 coins at its end. Its main animator carries ScrubExit on the brushing state, which is left when the
 * animator's "param" is set at the end. X or Escape goes back to the main scene (the loader), which opens the bathroom.
 */
using UnityEngine;

public static class Scene12
{
	/// <summary>The yellowed teeth that the brushing whitens.</summary>
	static readonly Color Yellowed = new Color(1f, 0.95f, 0.8f);

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		Camera hudCamera = Make.Obj("HudCamera", null, new Vector3(0, 0, -10), typeof(Camera)).GetComponent<Camera>();
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		CoinsController coins = Make.Obj("ControlCoins", null, typeof(CoinsController)).GetComponent<CoinsController>();
		coins.HudCamera = hudCamera;
		coins.coinsHolder = Make.Obj("CoinsHolder", coins.transform, new Vector3(-1.8f, 4.4f, 0), typeof(CoinsHolderButton)).transform;
		coins.coinsHolder.GetComponent<CoinsHolderButton>().pozadina = Make.Obj("Background", coins.coinsHolder, typeof(SpriteRenderer)).transform;
		coins.coinsTexts = new[] { Make.Text("CoinsText", coins.coinsHolder, Vector3.zero) };

		Transform prefabs = Make.Off(Make.Obj("Prefabs", null)).transform;

		SpecialRoomController room = Make.Off(Make.Obj("Controller", null, typeof(SpecialRoomController), typeof(Animator)))
			.GetComponent<SpecialRoomController>();
		Transform root = room.transform;
		room.Loader = loader;
		room.ControlCoins = coins.transform;
		room.xButton = Make.Button("XButton", root, new Vector3(2.2f, 4.4f, 0)).transform;
		room.timerText = Make.Text("Timer", root, new Vector3(0, 3.5f, 0));
		room.Clock = Make.Obj("Clock", root, new Vector3(1.5f, 3.5f, 0), typeof(Animator)).transform;
		Make.Obj("ClockFace", room.Clock);
		room.SecondsHand = Make.Obj("SecondsHand", room.Clock).transform;
		room.characterAnim = Make.Obj("Avatar", root, new Vector3(0, 1, 0), typeof(Animator)).GetComponent<Animator>();
		room.ToothBody = Make.Obj("ToothBody", root, new Vector3(0, 0.5f, 0), typeof(BrushRoomBodyColor)).transform;
		Make.Obj("UpperTeeth", room.ToothBody, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = Yellowed;
		Make.Obj("LowerTeeth", room.ToothBody, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = Yellowed;
		room.brushAnim = Make.Obj("Brush", root, new Vector3(0, -1, 0), typeof(Animator)).GetComponent<Animator>();
		Make.Obj("Handle", room.brushAnim.transform);
		Make.Obj("Bristles", room.brushAnim.transform);
		Make.Obj("FoamPoint", room.brushAnim.transform, new Vector3(0, 1, 0));
		room.foamParent = Make.Obj("FoamHolder", root).transform;
		room.foam = Make.Obj("Foam", prefabs, typeof(SpriteRenderer), typeof(DestroyAfter2s));
		room.Zvezdice = Make.Obj("Stars", prefabs, typeof(DestroyAfter2s));

		// The main animator plays once the dialog is closed; its brushing state carries ScrubExit
		room.mainAnim = room.GetComponent<Animator>();
		room.mainAnim.enabled = false;
		room.Clock.GetComponent<Animator>().enabled = false;
		room.mainAnim.AddStateBehaviour(new ScrubExit());
		LeaveStateOnParam(room.mainAnim);

		WelcomeScrubDialog welcome = Make.Obj("WelcomeScrubDialog", null, typeof(WelcomeScrubDialog)).GetComponent<WelcomeScrubDialog>();
		welcome.Dialog2 = room.gameObject;
		welcome.a1 = room.mainAnim;
		welcome.a2 = room.Clock.GetComponent<Animator>();
		welcome.xButton = Make.Button("XButton", welcome.transform, new Vector3(2.2f, 3, 0)).transform;
		welcome.okButton = Make.Button("OkButton", welcome.transform, new Vector3(0, -2, 0)).transform;
	}

	/// <summary>The animator's transition: the frame its "param" is set while it plays, the current state is left.</summary>
	static void LeaveStateOnParam(Animator animator)
	{
		System.Action watch = null;
		watch = () =>
		{
			if (animator == null) Engine.AfterFrame -= watch;
			else if (animator.isActiveAndEnabled && animator.GetBool("param")) animator.ExitState();
		};
		Engine.AfterFrame += watch;
	}
}
