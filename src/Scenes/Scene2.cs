/*
 * Scene 2, the dentist: the pet's open mouth and the four tools on a tray (DentistController). On the first visit the
 * two welcome dialogs come first. Each tool's tip (its third child) carries DDevCol and a body, so it touches the
 * objects tagged "caries" it is dragged over: the brush the teeth body, the scraper the six scales, the drill the seven
 * caries, the suction the nine water drops that drilling leaves. X or Escape goes back to the main scene (the loader).
 * The camera is 49 in front of the mouth, where DentistController puts the tool under the finger.
 */
using UnityEngine;

public static class Scene2
{
	/// <summary>The yellowed teeth that the brush whitens.</summary>
	static readonly Color Yellowed = new Color(1f, 0.95f, 0.8f);

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -49), typeof(Camera));
		cameraObject.tag = "MainCamera";

		DentistController dentist = Make.Obj("DentistController", null, typeof(DentistController)).GetComponent<DentistController>();
		Transform root = dentist.transform;
		dentist.AvatarAnim = Make.Obj("Avatar", root, new Vector3(0, 3.5f, 0), typeof(Animator)).transform;
		dentist.Loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		dentist.xButton = Make.Button("XButton", root, new Vector3(2.2f, 4.4f, 0)).transform;

		// The mouth: the teeth body (brush), the scales (scraper), the caries (drill), the water drops (suction)
		Transform mouth = Make.Obj("Mouth", root, new Vector3(0, 1, 0)).transform;
		GameObject body = Caries("TeethBody", mouth, Vector3.zero, DCaries.CariesType.type2, dentist);
		body.GetComponent<BoxCollider>().size = new Vector3(5, 3, 1);
		body.GetComponent<BoxCollider>().enabled = false;
		Make.Obj("UpperTeeth", body.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = Yellowed;
		Make.Obj("LowerTeeth", body.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = Yellowed;
		dentist.bodyColl = dentist.BodyColor = body.transform;

		dentist.Scaleeeee = Make.Obj("Scale", mouth).transform;
		for (int i = 0; i < 6; i++)
			Caries("Scale" + (i + 1), dentist.Scaleeeee, new Vector3(-2f + 0.8f * i, 1.2f, 0), DCaries.CariesType.type1, dentist)
				.AddComponent<Animator>();
		dentist.Cariessss = Make.Obj("Caries", mouth).transform;
		for (int i = 0; i < 7; i++)
			Make.Obj("Stain", Caries("Caries" + (i + 1), dentist.Cariessss, new Vector3(-2.4f + 0.8f * i, 0.2f, 0),
				DCaries.CariesType.type0, dentist).transform, typeof(SpriteRenderer));
		dentist.waterdrops = Make.Off(Make.Obj("WaterDrops", mouth));
		dentist.WaterDrops = dentist.waterdrops.transform;
		for (int i = 0; i < 9; i++)
			Make.Obj("Drop", Caries("Drop" + (i + 1), dentist.WaterDrops, new Vector3(-2.4f + 0.6f * i, -1.5f, 0),
				DCaries.CariesType.type3, dentist).transform);

		// The tools, in the order the code numbers them; each one's particles
		string[] tools = { "Drill", "Scraper", "Brush", "Suction" };
		float[] trayX = { -2f, -0.7f, 0.7f, 2f };
		dentist.dentistDevices = new Transform[4];
		dentist.particlesForDevices = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			Transform tool = dentist.dentistDevices[i] = Make.Button(tools[i], root, new Vector3(trayX[i], -3.5f, 0)).transform;
			Make.Obj("Sprite", tool, typeof(SpriteRenderer));
			Make.Obj("ParticlePoint", tool);
			GameObject tip = Make.Off(Make.Obj("Tip", tool, typeof(BoxCollider), typeof(Rigidbody), typeof(DDevCol)));
			tip.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1);
			tip.GetComponent<Rigidbody>().isKinematic = true;
			tip.GetComponent<DDevCol>().Dtype = (DDevCol.DeviceType)i;
			dentist.particlesForDevices[i] = Make.Off(Make.Obj(tools[i] + "Particles", null)).transform;
		}
		dentist.dentistDevices[0].gameObject.AddComponent<Animator>();
		dentist.particlesForDevices[0].gameObject.AddComponent<ParticleSystem>();

		// The hands that show which tool comes next: brush, scraper, drill, suction
		dentist.Tut = Make.Off(Make.Obj("Tut", root));
		Transform hands = Make.Obj("Hands", dentist.Tut.transform).transform;
		for (int i = 0; i < 4; i++)
			Make.Off(Make.Obj(new[] { "BrushHand", "ScraperHand", "DrillHand", "SuctionHand" }[i], hands));

		Transform prefabs = Make.Off(Make.Obj("Prefabs", null)).transform;
		dentist.foam = Make.Obj("Foam", prefabs, typeof(SpriteRenderer), typeof(DestroyAfter2s));
		dentist.foamParent = Make.Obj("FoamHolder", root).transform;

		// The welcome dialogs of the first visit: the first leads to the second, the second to the treatment
		WelcomeDentistDialog welcome = Make.Off(Make.Obj("WelcomeDentistDialog", null, typeof(WelcomeDentistDialog)))
			.GetComponent<WelcomeDentistDialog>();
		welcome.xButton = Make.Button("XButton", welcome.transform, new Vector3(2.2f, 3, 0)).transform;
		welcome.okButton = Make.Button("OkButton", welcome.transform, new Vector3(0, -2, 0)).transform;
		WelcomeDentistDialog1 welcome1 = Make.Off(Make.Obj("WelcomeDentistDialog1", null, typeof(WelcomeDentistDialog1)))
			.GetComponent<WelcomeDentistDialog1>();
		welcome1.Controler = root;
		welcome1.xButton = Make.Button("XButton", welcome1.transform, new Vector3(2.2f, 3, 0)).transform;
		welcome1.okButton = Make.Button("OkButton", welcome1.transform, new Vector3(0, -2, 0)).transform;
		welcome.Dialog2 = welcome1.gameObject;
		dentist.WelcomeDialog = welcome.gameObject;
	}

	/// <summary>Something a tool works on: tagged "caries", a box the tool's tip touches, DCaries of that type.</summary>
	static GameObject Caries(string name, Transform parent, Vector3 localPosition, DCaries.CariesType type, DentistController dentist)
	{
		GameObject go = Make.Obj(name, parent, localPosition, typeof(BoxCollider), typeof(DCaries));
		go.tag = "caries";
		go.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1);
		DCaries caries = go.GetComponent<DCaries>();
		caries.Ctype = type;
		caries.dentistController = dentist.transform;
		return go;
	}
}
