/*
 * Scene 9, Jump: the dog ("kobeGlavni", Pudla) bounces up from platform to platform and is steered by tilting the
 * phone; KontrolaPlatformi lays the platforms out of its holders' pools ahead of it, GenerishiPomociIMonstere puts
 * springs, trampolines, propellers, rockets and monsters on them. The camera follows the dog up (Prati) with the
 * trigger below it that ends the game (PratiKameruEnd); on the camera the HUD, the pause menu, the revive offer and
 * the end screen. The first run shows the tutorial, which holds its own start platforms (the code lays none then).
 */
using UnityEngine;

public static class Scene9
{
	/// <summary>The columns KontrolaPlatformi puts platforms in (Pozicije16_9).</summary>
	static readonly float[] Columns = { -2.342651f, -1.405591f, -0.4685303f, 0.4685303f, 1.405591f, 2.342651f };

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera), typeof(Prati));
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.GetComponent<Camera>();
		Transform view = cameraObject.transform;
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		TextMesh[] texts = new TextMesh[13];

		// the clouds behind, which the camera moves at half its speed and which go up again once left below
		Transform paralax = Make.Obj("Paralax", null, new Vector3(0, 0, 20)).transform;
		for (int i = 0; i < 2; i++)
		{
			GameObject cloud = Make.Obj("Oblak" + i, paralax, new Vector3(i == 0 ? -1.5f : 1.5f, i * 6, 0), typeof(Oblak));
			Make.Obj("Slika", cloud.transform, typeof(SpriteRenderer), typeof(PozadinskiDelovi)).transform.localScale = new Vector3(2, 1, 1);
		}
		cameraObject.GetComponent<Prati>().Paralax = paralax;

		// the dog: a body that falls, a box around it that meets the platforms; child 0 its picture (flipped with the
		// direction together with child 1, its effects)
		GameObject dog = Make.Obj("kobeGlavni", null, new Vector3(0, -3, 0), typeof(Pudla), typeof(Rigidbody2D));
		dog.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 1.2f);
		cameraObject.GetComponent<Prati>().Kuche = dog.transform;
		Pudla pudla = dog.GetComponent<Pudla>();
		pudla.ManjaPudla = Make.Obj("ManjaPudla", dog.transform, typeof(SpriteRenderer), typeof(Animator));
		Transform effects = Make.Obj("Efekti", dog.transform).transform;
		pudla.HoverManja = Make.Off(Make.Obj("HoverManja", effects, typeof(SpriteRenderer)));
		pudla.Stit = Make.Off(Make.Obj("Stit", effects, typeof(SpriteRenderer)));
		pudla.MagnetEff = Make.Off(Make.Obj("MagnetEff", effects, typeof(SpriteRenderer)));
		pudla.MagnetColl = Make.Off(Make.Obj("MagnetColl", effects));
		pudla.ElisaGame = Make.Off(Make.Obj("ElisaGame", effects, typeof(SpriteRenderer)));
		pudla.Zmaj1 = Make.Off(Make.Obj("Zmaj1", effects, typeof(SpriteRenderer)));
		pudla.sakupljenNovcic = Make.Sound("SakupljenNovcic", dog.transform, 0.3f);
		// 0 propeller (loop), 1 spring, 2 rocket (loop), 3 jump, 4 trampoline, 5 unused, 6 fall, 7 fake platform
		pudla.Zvuci = new AudioSource[8];
		for (int i = 0; i < pudla.Zvuci.Length; i++)
			pudla.Zvuci[i] = Make.Sound("Zvuk" + i, dog.transform, i == 0 || i == 2 ? 6f : 0.4f);

		// the trigger just below the view: the dog that falls onto it is lost
		GameObject bottom = Make.Obj("KrajIgre", null, new Vector3(0, -6, 0), typeof(PratiKameruEnd));
		Trigger(bottom, new Vector2(20, 1));
		bottom.GetComponent<PratiKameruEnd>().Kamera = view;

		// the HUD on the camera: the pause button, the points and the coins
		GameObject hud = pudla.HUD = Make.Obj("HUD", view, new Vector3(0, 0, 10), typeof(HudSkripta));
		hud.GetComponent<HudSkripta>().dugme = Make.Sound("Dugme", hud.transform, 0.2f);
		Make.Button("PauzaDugme", hud.transform, new Vector3(2.3f, 4.5f, 0));
		pudla.PoeniText = Make.Text("Poeni", hud.transform, new Vector3(-2, 4.5f, 0), "0");
		pudla.brojCoina = Make.Text("Novcici", hud.transform, new Vector3(0, 4.5f, 0), "0");

		// the platforms and their pools
		KontrolaPlatformi platforms = Make.Obj("KontrolaPlatformi", null, typeof(KontrolaPlatformi)).GetComponent<KontrolaPlatformi>();
		pudla.Kontrola = platforms;
		platforms.PudlicaSkripta = pudla;
		Transform pools = platforms.transform;
		platforms.Obicne = Pool<HolderObicnePlatforme>("Obicne", pools, 150, "PlatformaDete", typeof(ObicnaSprite));
		platforms.LevoDesno = Pool<HolderLevoDesnoPlatforme>("LevoDesno", pools, 30, "PlatformaDeteLevo", typeof(ObicnaSprite));
		platforms.Pomeranje = Pool<HolderPomeranjePlatforme>("Pomeranje", pools, 3, "PlatformaDetePomeranje", typeof(ObicnaSprite), typeof(PomeranjePlatforma));
		platforms.Prekidaci = Pool<HolderPrekidaciPlatforme>("Prekidaci", pools, 20, "PlatformaPrekidac", typeof(ObicnaSprite), typeof(PrekidacPlatforma));
		platforms.Pojavljivanje = Pool<HolderPojavljivanjePlatforme>("Pojavljivanje", pools, 3, "PlatformaPojavljivanje", typeof(ObicnaSprite), typeof(PojavljivanjePlatforma));
		platforms.Lazne = Pool<HolderLaznePlatforme>("Lazne", pools, 30, "PlatformaLazna", typeof(ObicnaSprite));
		platforms.GoreDole = Pool<HolderGoreDolePlatforme>("GoreDole", pools, 30, "PlatformaDeteGore", typeof(ObicnaSprite));
		platforms.Nestajajuce = Pool<HolderNestajajuceplatforme>("Nestajajuce", pools, 20, "PlatformaDeteNestaje", typeof(NestajanjeSprite),
			typeof(PlatformaKojaNestaje), typeof(Animator), typeof(VanishClip));
		platforms.KadSkocis = Pool<HolderNestajuKadSkocis>("KadSkocis", pools, 5, "PlatformaKadSkocis", typeof(ObicnaSprite));
		platforms.LevoDesno2 = Pool<HolderLevoDesno2Platforme>("LevoDesno2", pools, 30, "PlatformaDeteLevo", typeof(ObicnaSprite), typeof(Animator));
		platforms.Lazne2 = Pool<HolderLazne2>("Lazne2", pools, 20, "PlatformaLazna", typeof(ObicnaSprite), typeof(Animator));
		for (int i = 0; i < 20; i++)
		{
			PrekidacPlatforma swap = platforms.Prekidaci.transform.GetChild(i).GetComponent<PrekidacPlatforma>();
			swap.Pozicije = new float[] { Columns[0], 0, Columns[5] };
			swap.Kontra = i % 2 == 1;
		}
		for (int i = 0; i < 3; i++)
			platforms.Pomeranje.transform.GetChild(i).GetComponent<PomeranjePlatforma>().Strelice =
				Make.Obj("Strelice", platforms.Pomeranje.transform.GetChild(i), typeof(SpriteRenderer));
		platforms.Pomeranje.TapMove = Make.Off(Make.Obj("TapMove", null));
		texts[5] = Make.Text("Tekst", platforms.Pomeranje.TapMove.transform, Vector3.zero);
		platforms.UseMonsters = Make.Off(Make.Obj("UseMonsters", view, new Vector3(0, 2, 10)));
		texts[7] = Make.Text("Tekst", platforms.UseMonsters.transform, Vector3.zero);
		Make.Obj("KliktanjeNaPlatforme", null, typeof(KliktanjeNaPlatforme));

		// what goes on the platforms
		GenerishiPomociIMonstere extras = Make.Obj("PomociIMonsteriSve", null, typeof(GenerishiPomociIMonstere)).GetComponent<GenerishiPomociIMonstere>();
		platforms.Obicne.PomociIMonsteriHolder = extras;
		extras.KoskeHolder = Make.Obj("Koske", extras.transform, typeof(SveKoske)).GetComponent<SveKoske>();
		extras.RaketeHolder1 = Extras<RaketeSve>("Rakete", extras.transform, 10, "Raketa");
		extras.FederiHolder1 = Extras<FederiSve>("Federi", extras.transform, 30, "Feder");
		extras.TrampolineHolder1 = Extras<TrampolineSve>("Trampoline", extras.transform, 40, "Odskocna");
		extras.EliseHolder1 = Extras<EliseSve>("Elise", extras.transform, 10, "Elisa");
		extras.MagnetiHolder1 = Make.Obj("Magneti", extras.transform, typeof(MagnetiSve)).GetComponent<MagnetiSve>();
		extras.StitoviHolder1 = Make.Obj("Stitovi", extras.transform, typeof(StitoviSve)).GetComponent<StitoviSve>();
		extras.DupliHolder1 = Make.Obj("Dupli", extras.transform, typeof(DupliPoeniSve)).GetComponent<DupliPoeniSve>();
		extras.MonsteriHolder1 = Make.Obj("Monsteri", extras.transform, typeof(MonsteriSve)).GetComponent<MonsteriSve>();
		for (int i = 0; i < 10; i++)
		{
			// a monster: the box the dog meets, and its picture, which puts the whole monster away once left below
			GameObject monster = Make.Off(Make.Obj("Monster" + i, extras.MonsteriHolder1.transform));
			Trigger(Make.Obj("Monster", monster.transform), new Vector2(0.8f, 0.8f));
			Make.Obj("Slika", monster.transform, typeof(SpriteRenderer), typeof(UgasiCaleta));
		}

		// the platform the dog starts on, and coins on the way up (nothing in the code lays any)
		Platform("PocetnaPlatforma", null, "PlatformaDete", typeof(ObicnaSprite)).transform.position = new Vector3(0, -4.6f, 0);
		Transform coins = Make.Obj("Novcici", null).transform;
		for (int i = 0; i < 8; i++)
			Extra("CoinJedan", coins, new Vector3(i % 2 == 0 ? -0.3f : 0.3f, 1 + 1.6f * i, 0));

		// the tutorial of the first run: the hints and the start platforms
		GameObject tutorial = platforms.Tutorijal = Make.Off(Make.Obj("Tutorijal", null));
		texts[4] = Make.Text("Nagni", tutorial.transform, new Vector3(0, 2, -1));
		texts[6] = Make.Text("SkupljajNovcice", tutorial.transform, new Vector3(0, 1, -1));
		for (int i = 1; i < 25; i++)
		{
			Platform("Platforma", tutorial.transform, "PlatformaDete", typeof(ObicnaSprite)).transform.position = new Vector3(Columns[i % 2 == 0 ? 2 : 1], -5 + i * 0.8f, 0);
			Platform("Platforma", tutorial.transform, "PlatformaDete", typeof(ObicnaSprite)).transform.position = new Vector3(Columns[i % 2 == 0 ? 4 : 3], -5 + i * 0.8f, 0);
		}

		// the pause menu (made after the dog, so that the back key that closes it is not taken as a new pause)
		GameObject pause = pudla.PauzaEkran = Make.Off(Make.Obj("PauzaEkran", view, new Vector3(0, 0, 8), typeof(PauzaJump)));
		PauzaJump paused = pause.GetComponent<PauzaJump>();
		paused.HUD = hud;
		paused.dugme = Make.Sound("Dugme", pause.transform, 0.2f);
		paused.loader = loader;
		texts[0] = Make.Text("Pauza", pause.transform, new Vector3(0, 2, 0));
		Make.Button("ResumeDugme", pause.transform, new Vector3(0, 0.5f, 0));
		Make.Button("RestartDugme", pause.transform, new Vector3(0, -1, 0));
		Make.Button("ExitDugme", pause.transform, new Vector3(0, -2.5f, 0));

		// the revive offer
		GameObject revive = pudla.revievEkran = Make.Off(Make.Obj("revievEkran", view, new Vector3(0, 0, 8), typeof(ReviveEkranJump)));
		ReviveEkranJump again = revive.GetComponent<ReviveEkranJump>();
		again.HudCamera = camera;
		again.kontrola = pudla;
		texts[8] = Make.Text("Nastavi", revive.transform, new Vector3(0, 2, 0));
		texts[9] = Make.Text("PogledajVideo", revive.transform, new Vector3(0, 1, 0));
		texts[10] = Make.Text("DaIgrasDalje", revive.transform, new Vector3(0, 0.5f, 0));
		texts[11] = Make.Text("Tekst", Make.Button("YesDugme", revive.transform, new Vector3(-1, -1, 0)).transform, Vector3.zero);
		texts[12] = Make.Text("Tekst", Make.Button("NoDugme", revive.transform, new Vector3(1, -1, 0)).transform, Vector3.zero);

		// the end screen: this climb's points, the best, the coins collected
		pudla.GameOverEkran = Make.EndScreen("GameOverEkran", view, new Vector3(0, 0, 8), 5, "KrajMiniIgriceJump", loader, null, texts, 1,
			out pudla.ScoreText, out pudla.HighScoreText, out pudla.brojCoinaFinal).gameObject;

		XMLJump xml = Make.Obj("XMLJump", null, typeof(XMLJump)).GetComponent<XMLJump>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	/// <summary>A holder with its pool of switched-off platforms.</summary>
	static T Pool<T>(string name, Transform parent, int size, string collider, System.Type sprite, params System.Type[] root) where T : Component
	{
		T holder = Make.Obj(name, parent, typeof(T)).GetComponent<T>();
		for (int i = 0; i < size; i++)
			Make.Off(Platform("Platforma" + i, holder.transform, collider, sprite, root));
		return holder;
	}

	/// <summary>
	/// A platform: the root the holders place (with the components given), child 0 the box the dog lands on (named as
	/// Pudla tells the kinds apart, with an Animator for the fake ones), and its picture, which puts the platform away
	/// once left below (ObicnaSprite) or makes it vanish (NestajanjeSprite).
	/// </summary>
	static GameObject Platform(string name, Transform parent, string collider, System.Type sprite, params System.Type[] root)
	{
		GameObject platform = Make.Obj(name, parent, root);
		GameObject box = Make.Obj(collider, platform.transform, typeof(Animator));
		Trigger(box, new Vector2(0.9f, 0.4f));
		Make.Obj("Slika", box.transform, typeof(SpriteRenderer), sprite);
		return platform;
	}

	/// <summary>A pool of switched-off pick-ups.</summary>
	static T Extras<T>(string name, Transform parent, int size, string kind) where T : Component
	{
		T holder = Make.Obj(name, parent, typeof(T)).GetComponent<T>();
		for (int i = 0; i < size; i++)
			Make.Off(Extra(kind, holder.transform, Vector3.zero));
		return holder;
	}

	/// <summary>A pick-up: its box (named as Pudla knows it) and its picture, which puts it away once left below.</summary>
	static GameObject Extra(string kind, Transform parent, Vector3 position)
	{
		GameObject extra = Make.Obj(kind, parent, position, typeof(Animator));
		Trigger(extra, new Vector2(0.6f, 0.5f));
		Make.Obj("Slika", extra.transform, typeof(SpriteRenderer), typeof(UgasiCaleta));
		return extra;
	}

	static void Trigger(GameObject go, Vector2 size)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = size;
		box.isTrigger = true;
	}

	/// <summary>
	/// Stands in for a vanishing platform's "UgasiSe" clip: once the trigger is set it plays half a second, and its event
	/// at the end calls PlatformaKojaNestaje.Nestajem.
	/// </summary>
	class VanishClip : MonoBehaviour
	{
		float left = -1f;

		void Update()
		{
			Animator clip = GetComponent<Animator>();
			if (clip.GetBool("UgasiSe"))
			{
				clip.SetBool("UgasiSe", false);
				left = 0.5f;
			}
			if (left < 0 || (left -= Time.deltaTime) > 0)
				return;
			left = -1f;
			SendMessage("Nestajem");
		}
	}
}
