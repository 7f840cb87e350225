/*
 * Scene 10, Banana Mania: a sphere in the middle turns and a tap throws a banana the way it points; a banana must hit
 * the monkey above or the one below (who start walking after ten throws), one that reaches a border loses, a bomb must
 * miss them. "Ekrani" (kontrolaEkrana) with its five screens: the tutorial, the end screen, the pause screen, the
 * gameplay ("GamePlay", kontrolaMajmuni) and the revive offer; the monkeys, the borders, the banana prefabs, the HUD,
 * the sounds, the texts, the loader.
 */
using UnityEngine;

public static class Scene10
{
	/// <summary>How far above and below the sphere the monkeys walk, and where they turn back.</summary>
	const float MonkeyY = 3f, TurnX = 2.5f;

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.GetComponent<Camera>();
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		// 0 music, 1 click, 2 throw, 3 hit, 4 game over, 5 shrink, 6 unused, 7 bomb, 8 grow
		kontrolaZvukaMajmuni sounds = Make.Obj("Zvuci", null, typeof(kontrolaZvukaMajmuni)).GetComponent<kontrolaZvukaMajmuni>();
		sounds.Zvuci = new AudioSource[9];
		for (int i = 0; i < sounds.Zvuci.Length; i++)
			sounds.Zvuci[i] = Make.Sound("Zvuk" + i, sounds.transform, i == 0 ? 60f : 0.5f);
		TextMesh[] texts = new TextMesh[12];

		// where a finger lands when it is not on a button
		Make.Button("Pozadina", null, new Vector3(0, 0, 5)).GetComponent<BoxCollider>().size = new Vector3(6, 10, 1);

		// the turning sphere, its two looks and the point a banana leaves from (along its x axis)
		GameObject sphere = Make.Obj("Sfera", null, typeof(Animation));
		GameObject plain = Make.Obj("KuglaObicna", sphere.transform, typeof(SpriteRenderer));
		GameObject bomb = Make.Off(Make.Obj("KuglaBomba", sphere.transform, typeof(SpriteRenderer)));
		Transform aim = Make.Obj("Nisan", sphere.transform, new Vector3(0.8f, 0, 0)).transform;

		// the monkeys; a box on a still body each, which the bananas and the turning points meet
		GameObject monkeys = Make.Obj("Majmuni", null, typeof(Animation));
		monkeys.GetComponent<Animation>().enabled = false;
		GameObject upper = Monkey("MajmunGore", monkeys.transform, MonkeyY, typeof(kretanjeMajmunaGore));
		GameObject lower = Monkey("MajmunDole", monkeys.transform, -MonkeyY, typeof(kretanjeMajmunaDole));
		kretanjeMajmunaGore up = upper.GetComponent<kretanjeMajmunaGore>();
		up.majmun = upper;
		up.kolMajmun = upper.GetComponent<BoxCollider2D>();
		up.bomba = upper.transform.GetChild(0).GetComponent<SpriteRenderer>();
		kretanjeMajmunaDole down = lower.GetComponent<kretanjeMajmunaDole>();
		down.majmun = lower;
		down.kolMajmun = lower.GetComponent<BoxCollider2D>();
		down.bomba = lower.transform.GetChild(0).GetComponent<SpriteRenderer>();
		down.levo = true;
		down.desno = false;

		// where the monkeys turn back (a banana that gets there is lost too), and the screen's borders
		GameObject turnLeft = Trigger(Make.Obj("KolGranicaLevo", null, new Vector3(-TurnX, 0, 0), typeof(GranicaLevo)), new Vector2(0.2f, 2 * MonkeyY + 1));
		turnLeft.GetComponent<GranicaLevo>().majmunGore = up;
		turnLeft.GetComponent<GranicaLevo>().majmunDole = down;
		GameObject turnRight = Trigger(Make.Obj("KolGranicaDesno", null, new Vector3(TurnX, 0, 0), typeof(GranicaDesno)), new Vector2(0.2f, 2 * MonkeyY + 1));
		turnRight.GetComponent<GranicaDesno>().majmunGore = up;
		turnRight.GetComponent<GranicaDesno>().majmunDole = down;
		Trigger(Make.Obj("GranicaGore", null, new Vector3(0, 5.4f, 0)), new Vector2(8, 0.5f));
		Trigger(Make.Obj("GranicaDole", null, new Vector3(0, -5.4f, 0)), new Vector2(8, 0.5f));
		Trigger(Make.Obj("GranicaLevaStrana", null, new Vector3(-3.1f, 0, 0)), new Vector2(0.5f, 11));
		Trigger(Make.Obj("GranicaDesnaStrana", null, new Vector3(3.1f, 0, 0)), new Vector2(0.5f, 11));

		// effects that the code switches on and off
		GameObject hitUpper = Make.Off(Make.Obj("EfekatGore", null, new Vector3(0, MonkeyY, -1)));
		GameObject hitLower = Make.Off(Make.Obj("EfekatDole", null, new Vector3(0, -MonkeyY, -1)));
		GameObject smokeUpper = Make.Off(Make.Obj("DimGore", null, new Vector3(0, MonkeyY, -1)));
		GameObject smokeLower = Make.Off(Make.Obj("DimDole", null, new Vector3(0, -MonkeyY, -1)));
		GameObject shake = Make.Off(Make.Obj("Tresenje", null));

		Transform prefabs = Make.Off(Make.Obj("Prefabs", null)).transform;

		// the HUD, which the gameplay screen shows: the pause button, the throws and the coins
		GameObject hud = Make.Off(Make.Obj("Hud", null, new Vector3(0, 0, -2)));
		Make.Button("PauzaDugme", hud.transform, new Vector3(2.3f, 4.5f, 0));

		kontrolaEkrana screens = Make.Obj("Ekrani", null, new Vector3(0, 0, -3), typeof(kontrolaEkrana)).GetComponent<kontrolaEkrana>();
		screens.pustiZvuk = sounds;
		screens.shakeEfekat = shake;
		screens.dimGoreEfekat = smokeUpper;
		screens.dimDoleEfekat = smokeLower;

		// [0] the tutorial
		GameObject tutorial = Make.Off(Make.Obj("TutorijalEkran", screens.transform, typeof(TutorijalEkran)));
		TutorijalEkran tut = tutorial.GetComponent<TutorijalEkran>();
		tut.HudCamera = camera;
		tut.upaliEkran = screens;
		tut.pustiZvuk = sounds;
		texts[0] = Make.Text("TapniDaBacis", tutorial.transform, new Vector3(0, 2, 0));
		texts[1] = Make.Text("PogodiMajmune", tutorial.transform, new Vector3(0, 1, 0));
		texts[2] = Make.Text("PazeBombe", tutorial.transform, new Vector3(0, 0, 0));
		Make.Button("xDugmeTutEkran", tutorial.transform, new Vector3(2.2f, 3, 0));

		// [1] the end screen: this game's throws, the best, the coins won
		GameObject end = Make.Off(Make.Obj("KrajIgreEkran", screens.transform, typeof(KrajIgreEkran)));
		KrajIgreEkran over = end.GetComponent<KrajIgreEkran>();
		over.HudCamera = camera;
		over.KojaIgrica = 6;
		over.reklameParametar = "KrajMiniIgriceBananaMania";
		over.pustiZvuk = sounds;
		over.loader = loader;
		texts[3] = Make.Text("ScoreNaslov", end.transform, new Vector3(-1, 2, 0));
		texts[4] = Make.Text("BestNaslov", end.transform, new Vector3(-1, 1, 0));
		texts[5] = Make.Text("CoinsNaslov", end.transform, new Vector3(-1, 0, 0));
		over.lastScoreTXT = Make.Text("Score", end.transform, new Vector3(1, 2, 0));
		over.highScoreTXT = Make.Text("Best", end.transform, new Vector3(1, 1, 0));
		over.CoinsScoreTXT = Make.Text("Coins", end.transform, new Vector3(1, 0, 0));
		Make.Button("RestartDugme", end.transform, new Vector3(-1.5f, -2, 0));
		Make.Button("QuitDugme", end.transform, new Vector3(0, -2, 0));
		Make.Button("LeaderboardDugme", end.transform, new Vector3(1.5f, -2, 0));

		// [2] the pause screen (kontrolaMajmuni looks for it by this name)
		GameObject pause = Make.Off(Make.Obj("PauzaEkran", screens.transform, typeof(PauzaEkranMajmuni)));
		PauzaEkranMajmuni paused = pause.GetComponent<PauzaEkranMajmuni>();
		paused.HudCamera = camera;
		paused.upaliEkran = screens;
		paused.zvuci = sounds;
		paused.shakeEfekat = shake;
		paused.Loader = loader;
		texts[6] = Make.Text("Pauza", pause.transform, new Vector3(0, 2, 0));
		Make.Button("ResumeDugme1", pause.transform, new Vector3(0, 0.5f, 0));
		Make.Button("RestartDugme", pause.transform, new Vector3(0, -1, 0));
		Make.Button("ExitDugme", pause.transform, new Vector3(0, -2.5f, 0));

		// [3] the gameplay
		GameObject gameplay = Make.Off(Make.Obj("GamePlay", screens.transform, typeof(kontrolaMajmuni)));
		kontrolaMajmuni game = screens.glavnaKontrola = gameplay.GetComponent<kontrolaMajmuni>();
		game.HudCamera = camera;
		game.grafikaKuglaObicna = plain;
		game.grafikaKuglaBomba = bomb;
		game.metakPrefab = Banana("Banana", prefabs);
		game.metakSmanjivanjePrefab = Banana("BananaSmanjivanje", prefabs);
		game.bombaPrefab = Banana("Bomba", prefabs);
		game.MajmunGore = upper;
		game.MajmunDole = lower;
		game.sfera = sphere;
		game.MajmuniAnimacija = monkeys;
		game.efekatGore = hitUpper;
		game.efekatDole = hitLower;
		game.dimGoreEfekat = smokeUpper;
		game.dimDoleEfekat = smokeLower;
		game.shakeCamera = shake;
		game.Hud = hud;
		game.pozNisana = aim;
		game.brojMetkovatxt = Make.Text("BrojMetkova", sphere.transform, new Vector3(0, 0, -1), "0");
		game.HudScoreTXT = Make.Text("HudScore", hud.transform, new Vector3(-2, 4.5f, 0), "0");
		game.HudCoinsTXT = Make.Text("HudCoins", hud.transform, new Vector3(0, 4.5f, 0), "0");
		game.upaliEkran = screens;
		game.pustiZvuk = sounds;

		// [4] the revive offer
		GameObject revive = Make.Off(Make.Obj("ReviveEkran", screens.transform, typeof(ReviveEkranMajmuni)));
		ReviveEkranMajmuni again = revive.GetComponent<ReviveEkranMajmuni>();
		again.HudCamera = camera;
		again.ekrani = screens;
		again.pustiZvuk = sounds;
		again.shakeEfekat = shake;
		texts[7] = Make.Text("Nastavi", revive.transform, new Vector3(0, 2, 0));
		texts[8] = Make.Text("PogledajVideo", revive.transform, new Vector3(0, 1, 0));
		texts[9] = Make.Text("DaIgrasDalje", revive.transform, new Vector3(0, 0.5f, 0));
		texts[10] = Make.Text("Tekst", Make.Button("YesDugme", revive.transform, new Vector3(-1, -1, 0)).transform, Vector3.zero);
		texts[11] = Make.Text("Tekst", Make.Button("NoDugme", revive.transform, new Vector3(1, -1, 0)).transform, Vector3.zero);

		screens.ekraniSvi = new GameObject[] { tutorial, end, pause, gameplay, revive };

		xmlParserMajmuni xml = Make.Obj("XML", null, typeof(xmlParserMajmuni)).GetComponent<xmlParserMajmuni>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	/// <summary>A monkey: its clips, the box the bananas hit (as wide as PodesiBrzinu* makes it), a still body; child 0 the bomb mark.</summary>
	static GameObject Monkey(string name, Transform parent, float y, System.Type walk)
	{
		GameObject monkey = Make.Obj(name, parent, new Vector3(0, y, 0), typeof(Animation), typeof(SpriteRenderer), walk);
		monkey.AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 0.35f);
		monkey.AddComponent<Rigidbody2D>().isKinematic = true;
		Make.Obj("Bomba", monkey.transform, typeof(SpriteRenderer));
		return monkey;
	}

	/// <summary>A thrown thing: a small trigger box on a body that KretanjeBanana moves (no gravity).</summary>
	static GameObject Banana(string name, Transform prefabs)
	{
		GameObject banana = Make.Obj(name, prefabs, typeof(SpriteRenderer), typeof(KretanjeBanana));
		Trigger(banana, new Vector2(0.3f, 0.3f));
		banana.AddComponent<Rigidbody2D>().isKinematic = true;
		return banana;
	}

	static GameObject Trigger(GameObject go, Vector2 size)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = size;
		box.isTrigger = true;
		return go;
	}
}
