/*
 * Scene 3, the mini-game Bubble Smash: zombies fall in five lanes and the player taps them (touches) before they
 * reach the bottom; the let-through ones must not be tapped. GlavnaKontrola with its four screens (start, gameplay,
 * pause, end), the zombie pool that PustajZombije fills from, the side and bottom triggers, the texts, the loader.
 */
using UnityEngine;

public static class Scene3
{
	/// <summary>
	/// The pool's zombies by child index (the index is also the end of each name): O plain, M plain that changes
	/// direction, L and D zig-zag starting left or right, U speeding up from halfway, P let-through, J needs two taps.
	/// PustajZombije takes its waves from the windows 0-14, 15-24, 25-39, 40-49, 50-69 and 65-83.
	/// </summary>
	const string Pool =
		"OOOOOOOOOOOOOOO" + "LDLDLDLDLD" + "UUUUUMMMMMMOPPP" + "JJJJLJJJPP" + "OOOOOLDLDOUUUPPOJJJP" + "OLOUUUJJPPOLOP";

	/// <summary>The coin zombies, found by these names (glavnaKontrola.PodesiBrojUbisva).</summary>
	static readonly int[] Coins = { 5, 16, 31, 36, 44, 59, 65, 70, 72, 80 };

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.GetComponent<Camera>();

		GameObject controlObject = Make.Obj("GlavnaKontrola", null, typeof(glavnaKontrola), typeof(KontrolaZvukaSmash));
		glavnaKontrola control = controlObject.GetComponent<glavnaKontrola>();
		KontrolaZvukaSmash sounds = control.pustiZvuk = controlObject.GetComponent<KontrolaZvukaSmash>();
		// 0 smash, 1 miss, 2 let-through tapped, 3 two-tap hit, 4 game over, 5 music, 6 coin, 7 button
		sounds.Zvuci = new AudioSource[8];
		for (int i = 0; i < sounds.Zvuci.Length; i++)
			sounds.Zvuci[i] = Make.Sound("Zvuk" + i, controlObject.transform, i == 5 ? 60f : 0.5f);
		control.KojaIgrica = 0;
		control.Loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		TextMesh[] texts = new TextMesh[7];

		// the start screen
		GameObject start = control.pocetniEkran = Make.Off(Make.Obj("PocetniEkran", null));
		texts[0] = Make.Text("TapniZombije", start.transform, new Vector3(0, 2, 0));
		texts[1] = Make.Text("NeDiraj", start.transform, new Vector3(0, 1, 0));
		texts[2] = Make.Text("Tekst", Make.Button("StartDugme", start.transform, new Vector3(0, -2, 0)).transform, Vector3.zero);

		// the gameplay screen: the HUD, the spawner, the pool and the triggers the zombies meet
		GameObject gameplay = control.gameplayEkran = Make.Off(Make.Obj("GameplayEkran", null));
		Transform hud = Make.Obj("HUD", gameplay.transform).transform;
		GameObject pauseButton = Make.Button("PauzaDugme", hud, new Vector3(2.3f, 4.5f, -1));
		control.brojUbistvaTXT = Make.Text("BrojUbistva", hud, new Vector3(-2, 4.5f, -1), "0");
		control.brojCoinaTXT = Make.Text("BrojCoina", hud, new Vector3(0, 4.5f, -1), "0");
		control.srca = new GameObject[5];
		for (int i = 0; i < 5; i++)
			control.srca[i] = Make.Obj("Srce" + i, hud, new Vector3(-2 + i * 0.5f, 4, -1), typeof(SpriteRenderer), typeof(Animation));

		Transform pool = control.holderZombija = Make.Obj("Zombiji", gameplay.transform, new Vector3(0, 6, 0)).transform;
		gameplay.AddComponent<PustajZombije>().obicniHolder = pool;
		Transform prefabs = Make.Off(Make.Obj("Prefabs", null)).transform;
		GameObject[] splats = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			splats[i] = Make.Obj("Fleka" + (i + 1), prefabs, typeof(SpriteRenderer), typeof(UnistiSe));
			splats[i].GetComponent<UnistiSe>().vreme = 1f;
		}
		GameObject stars = Make.Obj("Zvezdice", prefabs, typeof(SpriteRenderer), typeof(KretanjeZvezdica));
		stars.GetComponent<KretanjeZvezdica>().target = control.brojCoinaTXT.transform.position;
		stars.GetComponent<KretanjeZvezdica>().speed = 10f;
		for (int i = 0; i < Pool.Length; i++)
			Zombie(pool, i, splats, stars);

		GameObject left = Make.Obj("LevoKolajder", gameplay.transform, typeof(zalepiLevoSmash));
		left.GetComponent<zalepiLevoSmash>().GlavnaKamera = camera;
		GameObject right = Make.Obj("DesnoKolajder", gameplay.transform, typeof(zalepiDesnoSmash));
		right.GetComponent<zalepiDesnoSmash>().GlavnaKameran = camera;
		GameObject bottom = Make.Obj("BlokadaDole", gameplay.transform, new Vector3(0, -5.5f, 0));
		Trigger(left, new Vector3(0.1f, 20, 10));
		Trigger(right, new Vector3(0.1f, 20, 10));
		Trigger(bottom, new Vector3(20, 0.5f, 10));

		// the pause screen, which hides the pause button while it is up
		GameObject pause = control.pauzaEkran = Make.Off(Make.Obj("PauzaEkran", null, new Vector3(0, 0, -2)));
		pause.AddComponent<GasiHUDSmash>().hudPauza = pauseButton;
		texts[3] = Make.Text("Pauza", pause.transform, new Vector3(0, 2, 0));
		Make.Button("ResumeDugme", pause.transform, new Vector3(0, 0.5f, 0));
		Make.Button("RestartDugme", pause.transform, new Vector3(0, -1, 0));
		Make.Button("QuitDugme", pause.transform, new Vector3(0, -2.5f, 0));

		// the end screen: this game's kills, the best, the coins won
		GameObject end = control.krajEkran = Make.Off(Make.Obj("KrajEkran", null, new Vector3(0, 0, -2)));
		end.AddComponent<GasiHUDSmash>().hudPauza = pauseButton;
		texts[4] = Make.Text("ScoreNaslov", end.transform, new Vector3(-1, 2, 0));
		texts[5] = Make.Text("BestNaslov", end.transform, new Vector3(-1, 1, 0));
		texts[6] = Make.Text("CoinsNaslov", end.transform, new Vector3(-1, 0, 0));
		control.trenutnavrednostScoreTXT = Make.Text("Score", end.transform, new Vector3(1, 2, 0));
		control.vrednostScoreTXT = Make.Text("Best", end.transform, new Vector3(1, 1, 0));
		control.BrojSakupljenihNovcicaTXT = Make.Text("Coins", end.transform, new Vector3(1, 0, 0));
		Make.Button("RestartDugme", end.transform, new Vector3(-1.5f, -2, 0));
		Make.Button("QuitDugme", end.transform, new Vector3(0, -2, 0));
		Make.Button("LeaderboardDugme", end.transform, new Vector3(1.5f, -2, 0));

		xmlParserSmash xml = Make.Obj("XML", null, typeof(xmlParserSmash)).GetComponent<xmlParserSmash>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	/// <summary>
	/// A pool zombie, inactive until PustajZombije sends it: a collider the finger hits and a body for the triggers;
	/// child 0 the picture with its animation, child 1 the shadow.
	/// </summary>
	static void Zombie(Transform pool, int index, GameObject[] splats, GameObject stars)
	{
		char type = Pool[index];
		string kind = type == 'O' || type == 'M' ? "Obican" : type == 'L' || type == 'D' ? "CikCak"
			: type == 'U' ? "Ubrzav" : type == 'P' ? "Propus" : "DuploJ";
		GameObject zombie = Make.Off(Make.Obj("Zombi" + kind + index, pool, new Vector3(0, 0, -5), typeof(kretanjeZombija)));
		zombie.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
		zombie.AddComponent<Rigidbody>().isKinematic = true;
		Make.Obj("Slika", zombie.transform, typeof(SpriteRenderer), typeof(Animation));
		Make.Obj("Senka", zombie.transform, typeof(SpriteRenderer));

		kretanjeZombija k = zombie.GetComponent<kretanjeZombija>();
		k.fleka1 = splats[0];
		k.fleka2 = splats[1];
		k.fleka3 = splats[2];
		k.fleka4 = splats[3];
		k.fleka5 = splats[4];
		k.Zvezdice = stars;
		k.ObicniBrzi = type == 'O';
		k.MenjajuPravac = type == 'M';
		k.cikCakLeviodZida = type == 'L';
		k.cikCakDesniodZida = type == 'D';
		k.UbrazavaOdPola = type == 'U';
		k.Propusti = type == 'P';
		k.DuploJaci = type == 'J';
		k.Novcic = System.Array.IndexOf(Coins, index) >= 0;
		k.brzinaZombija = -2f;
	}

	static void Trigger(GameObject go, Vector3 size)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
	}
}
