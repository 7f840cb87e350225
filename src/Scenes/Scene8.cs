/*
 * Scene 8, Watch Out: the tutorial (ObjasnjenjeWatch), then "Kontrola" (KontrolaWatchOut) with two lanes whose
 * runners, a big and a small one, meet in the middle; a tap on the left or right half of the screen makes that
 * side's runner jump. The pause menu (PauseScript) and the game-over screen (KrajIgrice), the lane ends (SkriptaOpet),
 * the hit effect (PustiEfekat) and the texts (XMLWatchOut).
 */
using UnityEngine;

public static class Scene8
{
	public static void Build()
	{
		GameObject camera = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		camera.tag = "MainCamera";
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		GameObject prefabs = Make.Off(Make.Obj("Prefabs", null));
		TextMesh[] texts = new TextMesh[8];

		// Where the player's finger goes: the left and right halves of the screen, in front of everything
		Make.Button("LeftHalf", null, new Vector3(-1.4f, 0, -5)).GetComponent<BoxCollider>().size = new Vector3(2.8f, 10f, 0.1f);
		Make.Button("RightHalf", null, new Vector3(1.4f, 0, -5)).GetComponent<BoxCollider>().size = new Vector3(2.8f, 10f, 0.1f);

		GameObject hit = Make.Obj("PustiEfekat", null, typeof(PustiEfekat));
		Make.Off(Make.Obj("Efekat", hit.transform));

		// The game: background, lanes with their runners (Delovi: left big, left small, right big, right small), HUD, coin
		KontrolaWatchOut game = Make.Off(Make.Obj("Kontrola", null, typeof(KontrolaWatchOut))).GetComponent<KontrolaWatchOut>();
		game.NovcicSound = Make.Sound("NovcicSound", game.transform, 0.5f);
		game.GameOver = Make.Sound("GameOver", game.transform, 1f);
		game.Jump = Make.Sound("Jump", game.transform, 0.3f);
		game.dugme = Make.Sound("Dugme", game.transform, 0.2f);
		game.Belo = Make.Obj("Pozadina", game.transform, new Vector3(0, 0, 5), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		game.Boje = new Color[] { Color.white, Color.yellow, Color.cyan, Color.green, Color.magenta };

		// VratiPozicije puts both lanes at (-10, 1.01) in their parent, so the parent stands 10 to the right.
		Transform lanes = Make.Obj("Staze", game.transform, new Vector3(10, -1.01f, 0)).transform;
		game.Levo = Make.Obj("Levo", lanes, new Vector3(-10, 1.01f, 0)).transform;
		game.Desno = Make.Obj("Desno", lanes, new Vector3(-10, 1.01f, 0)).transform;
		GameObject effect = Make.Off(Make.Obj("Udarac", game.transform));
		game.Delovi = new GameObject[] { Runner("VelikiLevo", game.Levo, -2.55f, null), Runner("MaliLevo", game.Levo, -2.55f, effect),
			Runner("VelikiDesno", game.Desno, 2.55f, null), Runner("MaliDesno", game.Desno, 2.55f, effect) };
		game.Levo1 = game.Delovi[0];
		game.Levo2 = game.Delovi[1];
		game.Desno1 = game.Delovi[2];
		game.Desno2 = game.Delovi[3];
		foreach (float x in new[] { -14.5f, -5.5f })
			Make.Obj("KrajStaze", lanes, new Vector3(x, 1.01f, 0), typeof(BoxCollider), typeof(SkriptaOpet)).GetComponent<BoxCollider>().isTrigger = true;

		GameObject hud = game.HUD = Make.Obj("HUD", game.transform);
		game.Brojka = Make.Text("Brojka", hud.transform, new Vector3(0, 4.5f, 0), "0");
		game.BrojkaCoins = Make.Text("BrojkaCoins", hud.transform, new Vector3(-2f, 4.5f, 0), "0");
		Make.Button("PauzaDugme", hud.transform, new Vector3(2.3f, 4.5f, 0));
		game.novcic = Make.Off(Make.Obj("Novcic", game.transform, new Vector3(0, 2f, 0), typeof(SpriteRenderer)));
		Make.Obj("Zvezda", game.novcic.transform, typeof(SpriteRenderer));
		game.zvezdice = Make.Obj("HolderZaZvezdiceWatchOut", prefabs.transform, typeof(SpriteRenderer));

		// The pause menu
		PauseScript pause = Make.Off(Make.Obj("PauzaEkran", null, typeof(PauseScript))).GetComponent<PauseScript>();
		pause.KlikZvuk = Make.Sound("KlikZvuk", pause.transform, 0.2f);
		pause.HUD = hud;
		pause.loader = loader;
		texts[0] = Make.Text("Tekst", pause.transform, new Vector3(0, 2f, 0));
		Make.Button("ResumeDugme", pause.transform, new Vector3(0, 0, 0));
		Make.Button("RestartDugme", pause.transform, new Vector3(0, -1.3f, 0));
		Make.Button("ExitDugme", pause.transform, new Vector3(0, -2.6f, 0));
		game.PauzaEkran = pause.gameObject;

		// The game-over screen
		game.KrajEkran = Make.EndScreen("KrajEkran", null, Vector3.zero, 4, "WatchOut", loader, null, texts, 1,
			out game.ScoreText, out game.HighscoreText, out game.BrojkaCoinsFinal).gameObject;

		// The tutorial's hints: the middle one first; a later run starts at the last, Tap
		ObjasnjenjeWatch tutorial = Make.Obj("Objasnjenje", null, typeof(ObjasnjenjeWatch)).GetComponent<ObjasnjenjeWatch>();
		tutorial.Kontrola = game.gameObject;
		tutorial.Sredina = Make.Obj("Sredina", tutorial.transform);
		tutorial.Desno = Make.Off(Make.Obj("Desno", tutorial.transform, new Vector3(1.4f, 0, 0)));
		tutorial.Levo = Make.Off(Make.Obj("Levo", tutorial.transform, new Vector3(-1.4f, 0, 0)));
		tutorial.Tap = Make.Off(Make.Obj("Tap", tutorial.transform));
		texts[4] = Make.Text("Tekst", tutorial.Sredina.transform, Vector3.zero);
		texts[5] = Make.Text("Tekst", tutorial.Desno.transform, Vector3.zero);
		texts[6] = Make.Text("Tekst", tutorial.Levo.transform, Vector3.zero);
		texts[7] = Make.Text("Tekst", tutorial.Tap.transform, Vector3.zero);

		Make.Obj("XML", null, typeof(XMLWatchOut)).GetComponent<XMLWatchOut>().Tekstovi = texts;
	}

	/// <summary>
	/// A runner: its "Skok" clip, a trigger box on a kinematic body (a big one 0.8 x 1.2, a small one 0.5 x 0.5, standing
	/// on the lane) and ZavrshioSkok for the clip's end; a small one also has TriggerMali.
	/// </summary>
	static GameObject Runner(string name, Transform lane, float x, GameObject effect)
	{
		GameObject runner = Make.Obj(name, lane, new Vector3(x, 0, 0), typeof(Animation), typeof(Rigidbody), typeof(BoxCollider),
			typeof(ZavrshioSkok), typeof(JumpClip));
		runner.GetComponent<Rigidbody>().isKinematic = true;
		BoxCollider box = runner.GetComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = effect == null ? new Vector3(0.8f, 1.2f, 1f) : new Vector3(0.5f, 0.5f, 1f);
		box.center = new Vector3(0, box.size.y / 2, 0);
		if (effect != null)
			runner.AddComponent<TriggerMali>().Efekat = effect;
		return runner;
	}

	/// <summary>
	/// Stands in for a runner's "Skok" clip: while its Animation plays it, the runner rises 2.5 and comes back down in
	/// 0.8 seconds; the clip's event at its end calls ZavrshioSkok.Hop.
	/// </summary>
	class JumpClip : MonoBehaviour
	{
		const float Length = 0.8f, Height = 2.5f;

		void Update()
		{
			Animation clip = GetComponent<Animation>();
			if (!clip.IsPlaying("Skok"))
				return;
			float t = clip["Skok"].time += Time.deltaTime;
			Vector3 p = transform.localPosition;
			transform.localPosition = new Vector3(p.x, t < Length ? Height * Mathf.Sin(Mathf.PI * t / Length) : 0, p.z);
			if (t < Length)
				return;
			clip.Stop();
			clip["Skok"].time = 0;
			SendMessage("Hop");
		}
	}
}
