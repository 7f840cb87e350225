/*
 * Scene 6, the mini-game Spikes: the fish (SveRibe, KontrolaRibe) swims from wall to wall and rises with each tap;
 * each wall it touches scores and sends spikes out of the other wall, a coin waits on the other side, the floor,
 * the ceiling and the spikes end the game. The camera that changes the background colour every five points, the
 * spikes (PreprekeLevoDesno) and their colour, the HUD and the tap-to-start text, the revive screen (seen by its own
 * camera) and the tap that goes on after it, the pause menu, the end screen, the texts, the loader.
 */
using UnityEngine;

public static class Scene6
{
	/// <summary>The walls' inner faces and the floor's and ceiling's, where the fish meets them.</summary>
	const float WallX = 2.4f, FloorY = -4.3f, CeilingY = 4.6f;

	/// <summary>Eleven spikes a wall, from the bottom up; each slides Out from inside the wall while it is shown.</summary>
	const int Spikes = 11;
	const float SpikeY = -3.5f, SpikeSpacing = 0.75f, Inside = 0.5f, Out = 0.65f;

	public static void Build()
	{
		// the camera changes the background's colour (and, through a static flag, the spikes') every five points
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera), typeof(menjanjePozadineKamere));
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.GetComponent<Camera>();
		menjanjePozadineKamere background = cameraObject.GetComponent<menjanjePozadineKamere>();
		background.kamera = camera;
		background.boja = Colours(0.2f);
		// no collider: a tap on the background hits nothing and makes the fish swim up
		background.pozadina = Make.Obj("Pozadina", null, new Vector3(0, 0, 10), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		TextMesh[] texts = new TextMesh[11];

		// the walls, the floor and the ceiling ("Quad")
		Solid(Make.Obj("levo", null, new Vector3(-WallX - 0.5f, 0, 0)), new Vector3(1, 20, 1));
		Solid(Make.Obj("desno", null, new Vector3(WallX + 0.5f, 0, 0)), new Vector3(1, 20, 1));
		Solid(Make.Obj("Quad", null, new Vector3(0, FloorY - 0.5f, 0)), new Vector3(10, 1, 1));
		Solid(Make.Obj("Quad", null, new Vector3(0, CeilingY + 0.5f, 0)), new Vector3(10, 1, 1));

		// the spikes, all named Prep1, hidden inside the walls until their clip slides them out
		PreprekeLevoDesno spikes = Make.Obj("Prepreke", null, typeof(PreprekeLevoDesno), typeof(menjanjePozadinePrepreka)).GetComponent<PreprekeLevoDesno>();
		spikes.preprekeLevo = new GameObject[Spikes];
		spikes.preprekeDesno = new GameObject[Spikes];
		for (int i = 0; i < Spikes; i++)
		{
			spikes.preprekeLevo[i] = Spike(spikes.transform, -1, i);
			spikes.preprekeDesno[i] = Spike(spikes.transform, 1, i);
		}
		menjanjePozadinePrepreka spikeColour = spikes.GetComponent<menjanjePozadinePrepreka>();
		spikeColour.boja = Colours(0.6f);
		spikeColour.matZaPrepreke = new Material();

		// the fish, still until the first tap; the bubbles come out of its tail
		GameObject fish = Make.Obj("SveRibe", null, new Vector3(0, 1.935034f, 0), typeof(KontrolaRibe), typeof(Rigidbody), typeof(CapsuleCollider), typeof(Animator));
		fish.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		KontrolaRibe k = fish.GetComponent<KontrolaRibe>();
		k.anim = fish.GetComponent<Animator>();
		k.rep = Make.Obj("Rep", fish.transform, new Vector3(-0.6f, 0, 0.1f)).transform;
		k.dugme = Make.Sound("Dugme", fish.transform, 0.3f);
		k.ZidZvuk = Make.Sound("ZidZvuk", fish.transform, 0.3f);
		k.TapZvuk = Make.Sound("TapZvuk", fish.transform, 0.3f);
		k.BombonicaZvuk = Make.Sound("BombonicaZvuk", fish.transform, 0.3f);
		k.GameOverZvuk = Make.Sound("GameOverZvuk", fish.transform, 1f);
		k.Prepreke = spikes.gameObject;
		k.glavnaKamera = camera;

		// the prefabs: the bubble (only the third of the three is used), the coin and the "+1" shown where it was
		Transform prefabs = Make.Off(Make.Obj("Prefabs", null)).transform;
		k.mehurici = new GameObject[3];
		k.mehurici[2] = Make.Obj("Mehuric", prefabs, typeof(SpriteRenderer), typeof(Rigidbody), typeof(DestroyEffect));
		k.pomoc = Make.Obj("Pomoc", prefabs, typeof(SpriteRenderer), typeof(Animation));
		BoxCollider coinBox = k.pomoc.AddComponent<BoxCollider>();
		coinBox.size = new Vector3(0.5f, 0.5f, 1);
		coinBox.isTrigger = true;
		k.tekstposleSkupljenogNovcica = Make.Text("Tekst", prefabs, Vector3.zero, "+1").gameObject;

		// the HUD (score, coins, pause), shown by the first tap, and the tap-to-start texts
		k.HUD = Make.Off(Make.Obj("HUD", null, new Vector3(0, 0, -2), typeof(HUDSpikes)));
		Make.Button("PauzaDugme", k.HUD.transform, new Vector3(2.2f, 4.5f, 0));
		k.ProgressTxt = Make.Text("Progress", k.HUD.transform, new Vector3(0, 3, 0), "0");
		k.brojCoina = Make.Text("BrojCoina", k.HUD.transform, new Vector3(-2, 4.5f, 0), "0");
		k.Objashnjenje = Make.Obj("Objashnjenje", null, new Vector3(0, -1, -2));
		texts[5] = Make.Text("TapToSwim", k.Objashnjenje.transform, Vector3.zero);
		texts[4] = Make.Text("SkupljajNovcice", k.Objashnjenje.transform, new Vector3(0, -1, 0));

		// after a watched video, a tap anywhere goes on from where the fish was put back
		k.revievKolajder = Make.Off(Make.Button("RevivekKolajder", null, new Vector3(0, 0, -1)));
		k.revievKolajder.GetComponent<BoxCollider>().size = new Vector3(6, 10, 1);

		// the revive offer, on its own camera
		Camera hudCamera = Make.Obj("HudCamera", null, new Vector3(100, 0, -10), typeof(Camera)).GetComponent<Camera>();
		k.revievEkran = Make.Off(Make.Obj("revievEkran", null, new Vector3(100, 0, 0), typeof(ReviveEkranSpikes)));
		ReviveEkranSpikes revive = k.revievEkran.GetComponent<ReviveEkranSpikes>();
		revive.HudCamera = hudCamera;
		revive.kontrola = k;
		texts[6] = Make.Text("Nastavi", k.revievEkran.transform, new Vector3(0, 2, 0));
		texts[7] = Make.Text("PogledajVideo", k.revievEkran.transform, new Vector3(0, 1, 0));
		texts[8] = Make.Text("DaIgrasDalje", k.revievEkran.transform, new Vector3(0, 0.5f, 0));
		texts[9] = Make.Text("Tekst", Make.Button("YesDugme", k.revievEkran.transform, new Vector3(-1, -1, 0)).transform, Vector3.zero);
		texts[10] = Make.Text("Tekst", Make.Button("NoDugme", k.revievEkran.transform, new Vector3(1, -1, 0)).transform, Vector3.zero);

		// the pause menu (made after the HUD, so that the Escape that closes it is not taken as a new pause)
		k.pauzaGame = Make.PauseMenu("PauzaMeni", null, new Vector3(0, 0, -3), k.dugme, k.HUD, loader, texts, 0).gameObject;
		HUDSpikes hud = k.HUD.GetComponent<HUDSpikes>();
		hud.HUD = k.HUD;
		hud.pauzaGame = k.pauzaGame;

		// the end screen: this game's points, the best, the coins picked up
		k.KrajEkran = Make.EndScreen("KrajEkran", null, new Vector3(0, 0, -3), 2, "KrajMiniIgriceSpikes", loader, k.dugme, texts, 1,
			out k.Score, out k.HighScore, out k.brojCoinaKraj).gameObject;

		XMLSpikes xml = Make.Obj("XMLSpikes", null, typeof(XMLSpikes)).GetComponent<XMLSpikes>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	/// <summary>Twenty-five colours, one for each five points, in turn.</summary>
	static Color[] Colours(float light)
	{
		Color[] colours = new Color[25];
		for (int i = 0; i < colours.Length; i++)
			colours[i] = new Color(light, (i % 5) / 5f, (i / 5) / 5f);
		return colours;
	}

	static void Solid(GameObject go, Vector3 size)
	{
		go.AddComponent<BoxCollider>().size = size;
	}

	/// <summary>A spike of the left (-1) or right (1) wall, inside the wall, with its clips.</summary>
	static GameObject Spike(Transform parent, int side, int i)
	{
		GameObject spike = Make.Obj("Prep1", parent, new Vector3(side * (WallX + Inside), SpikeY + i * SpikeSpacing, 0),
			typeof(SpriteRenderer), typeof(Animation), typeof(SpikeClip));
		Solid(spike, new Vector3(0.5f, 0.5f, 1));
		spike.GetComponent<SpikeClip>().side = side;
		return spike;
	}

	/// <summary>
	/// Stands in for a spike's clips: while its Animation plays "prepreka" (right wall) or "preprekaLevo" (left wall)
	/// it slides out of the wall in 0.2 seconds, while it plays "preprekaNazad" or "preprekaLevoNazad" back in.
	/// </summary>
	class SpikeClip : MonoBehaviour
	{
		public int side;

		void Update()
		{
			Animation clip = GetComponent<Animation>();
			bool shown = clip.IsPlaying(side > 0 ? "prepreka" : "preprekaLevo");
			bool hidden = clip.IsPlaying(side > 0 ? "preprekaNazad" : "preprekaLevoNazad");
			if (!shown && !hidden)
				return;
			float inside = side * (WallX + Inside);
			float target = shown ? inside - side * Out : inside;
			float step = Out / 0.2f * Time.deltaTime;
			Vector3 p = transform.localPosition;
			float x = p.x < target ? System.Math.Min(p.x + step, target) : System.Math.Max(p.x - step, target);
			transform.localPosition = new Vector3(x, p.y, p.z);
		}
	}
}
