/*
 * Scene 7, Snake: KontrolaMatriceExpert's 10 x 18 board of ParceTableExpert pieces, the flow between its screens
 * (revive, end), the pause dialog, the HUD with the pause and arrow buttons, and the snake's own bridge, sounds
 * and texts. Swipe controls are on (svajpObjekat active); the arrow buttons and keys work as well.
 */
using System.Collections;
using UnityEngine;

public static class Scene7
{
	const int Width = 10, Height = 18;

	public static void Build()
	{
		GameObject camera = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		camera.tag = "MainCamera";
		Camera hudCamera = Make.Obj("HudCamera", null, new Vector3(0, 0, -10), typeof(Camera)).GetComponent<Camera>();
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		Make.Obj("KomunikacijaZmija", null, typeof(KomunikacijaZmija));
		ZvuciSveZmija sounds = Make.Obj("ZvuciSveZmija", null, typeof(ZvuciSveZmija)).GetComponent<ZvuciSveZmija>();
		sounds.zvuciSvi = new AudioSource[6];
		for (int i = 0; i < sounds.zvuciSvi.Length; i++)
			sounds.zvuciSvi[i] = Make.Sound("Zvuk" + i, sounds.transform, 0.5f);

		// The board, its piece (a prefab: kept under an inactive holder) and the snake's control
		GameObject prefabs = Make.Off(Make.Obj("Prefabs", null));
		KontrolaMatriceExpert board = Make.Obj("KontrolaMatrice", null, typeof(KontrolaMatriceExpert)).GetComponent<KontrolaMatriceExpert>();
		board.drzacTable = Make.Obj("Tabla", null).transform;
		board.parceTablePrefab = Piece(prefabs.transform);
		board.sirinaMatrice = Width;
		board.visinaMatrice = Height;
		board.HudCamera = hudCamera;

		GameObject controls = Make.Obj("Kontrole", null);
		board.svajpObjekat = Make.Obj("Svajp", controls.transform);
		board.randomObjekat = Make.Off(Make.Obj("Random", controls.transform));
		GameObject theme = Make.Off(Make.Obj("Tema", null, typeof(SpriteRenderer)));

		TextMesh[] texts = new TextMesh[10];
		GameObject start = Make.Button("Objasnjenje", null, Vector3.zero);
		start.GetComponent<BoxCollider>().size = new Vector3(5.6f, 10f, 1f);
		texts[9] = Make.Text("Tekst", start.transform, Vector3.zero);
		board.objasnjenjePocetak = start;
		board.gameplayPocetak = Make.Off(Make.Obj("Gameplay", null));
		board.odbrojavanjeGame = Make.Off(Make.Obj("Odbrojavanje", null, typeof(Odbrojavanje), typeof(CountdownClip)));

		// The HUD: score, coins, the special's steps and legend, pause and the four arrows
		GameObject hud = Make.Obj("HUD", null);
		board.scoreText = Make.Text("Score", hud.transform, new Vector3(-2f, 4.5f, 0), "0");
		board.trenutanbrojCoina = Make.Text("Coins", hud.transform, new Vector3(-0.5f, 4.5f, 0), "0");
		board.vremeSpec = Make.Text("VremeSpec", hud.transform, new Vector3(1f, 4.5f, 0));
		Make.Button("PauzaDugme", hud.transform, new Vector3(2.3f, 4.5f, 0));
		Make.Button("Gore", hud.transform, new Vector3(0, -2.8f, 0));
		Make.Button("Dole", hud.transform, new Vector3(0, -4.3f, 0));
		Make.Button("Levo", hud.transform, new Vector3(-1.3f, -3.55f, 0));
		Make.Button("Desno", hud.transform, new Vector3(1.3f, -3.55f, 0));
		SpecijalkeTreca legend = Make.Obj("Specijalke", hud.transform, new Vector3(0, 3.8f, 0), typeof(SpecijalkeTreca)).GetComponent<SpecijalkeTreca>();
		legend.Deca = new GameObject[5];
		for (int i = 0; i < legend.Deca.Length; i++)
			legend.Deca[i] = Make.Off(Make.Obj("Spec" + (i + 1), legend.transform, typeof(SpriteRenderer)));
		legend.textISlika = Make.Off(Make.Obj("TekstISlika", legend.transform, typeof(SpriteRenderer)));
		board.kontrolaSpec = legend;

		// The screens: [0] revive, [1] game over (KrajIgrice)
		KontrolaEkranaZmija screens = Make.Obj("Ekrani", null, typeof(KontrolaEkranaZmija)).GetComponent<KontrolaEkranaZmija>();
		ReviveEkran revive = Make.Off(Make.Obj("ReviveEkran", screens.transform, typeof(ReviveEkran))).GetComponent<ReviveEkran>();
		revive.HudCamera = hudCamera;
		revive.ceoHUD = hud;
		for (int i = 0; i < 3; i++)
			texts[i] = Make.Text("Tekst" + i, revive.transform, new Vector3(0, 2f - i * 0.6f, 0));
		texts[3] = Make.Text("Tekst", Make.Button("YesDugme", revive.transform, new Vector3(-1.2f, -1.5f, 0)).transform, Vector3.zero);
		texts[4] = Make.Text("Tekst", Make.Button("NoDugme", revive.transform, new Vector3(1.2f, -1.5f, 0)).transform, Vector3.zero);

		TextMesh score, best, coins;
		KrajIgrice end = Make.EndScreen("KrajEkran", screens.transform, Vector3.zero, 3, "Snake", loader, null, texts, 5,
			out score, out best, out coins);
		screens.Ekrani = new GameObject[] { revive.gameObject, end.gameObject };

		// The dialogs: [0] pause
		KontrolaDijalogaZmija dialogs = Make.Obj("Dijalozi", null, typeof(KontrolaDijalogaZmija)).GetComponent<KontrolaDijalogaZmija>();
		PauzaEkran pause = Make.Off(Make.Obj("PauzaEkran", dialogs.transform, typeof(PauzaEkran))).GetComponent<PauzaEkran>();
		pause.HudCamera = hudCamera;
		pause.kontrolaExpert = board;
		pause.ceoHUD = hud;
		pause.loader = loader;
		texts[8] = Make.Text("Tekst", pause.transform, new Vector3(0, 2f, 0));
		Make.Button("ResumeDugme1", pause.transform, new Vector3(0, 0, 0));
		Make.Button("RestartDugme", pause.transform, new Vector3(0, -1.3f, 0));
		Make.Button("QuitDugme", pause.transform, new Vector3(0, -2.6f, 0));
		dialogs.dijaloziSvi = new GameObject[] { pause.gameObject };

		KontrolaProtokaKrozEkraneZmija flow = Make.Obj("KontrolaProtokaKrozEkraneZmija", null,
			typeof(KontrolaProtokaKrozEkraneZmija)).GetComponent<KontrolaProtokaKrozEkraneZmija>();
		flow.teme = new GameObject[] { theme };
		flow.kontroleSve = controls;
		flow.ekrani = screens;
		flow.dijalozi = dialogs;
		flow.kontrolaExpert = board;
		flow.loader = loader;
		flow.Muzika = Make.Off(Make.Obj("Muzika", null, typeof(AudioSource)));
		flow.ceoHUD = hud;
		flow.brojOsvojenihPoena = score;
		flow.highscorePoena = best;
		flow.brojOsvojenihCoina = coins;

		xmlSnake xml = Make.Obj("xmlSnake", null, typeof(xmlSnake)).GetComponent<xmlSnake>();
		xml.Tekstovi = texts;
	}

	/// <summary>
	/// One board piece: ParceTableExpert with its 39 sprites, child i being the piece that UkljuciDeo shows for it
	/// (named after it), and 11 colours (10 for the body, the last for heads, tails and specials).
	/// </summary>
	static GameObject Piece(Transform parent)
	{
		ParceTableExpert piece = Make.Obj("Polje", parent, typeof(ParceTableExpert)).GetComponent<ParceTableExpert>();
		piece.Deca = new GameObject[39];
		for (int i = 0; i < piece.Deca.Length; i++)
		{
			// UkljuciDeo gives NormalnoDesno and PojedenoDesno the child before their Levo pair, and PraznoPolje (28) none.
			string name = i == 0 || i == 8 ? ((TipParceta)(i + 1)).ToString() : i == 1 || i == 9 ? ((TipParceta)(i - 1)).ToString()
				: ((TipParceta)(i < 28 ? i : i + 1)).ToString();
			piece.Deca[i] = Make.Off(Make.Obj(name, piece.transform, typeof(SpriteRenderer)));
		}
		piece.bojeSve = new Color[11];
		for (int i = 0; i < 10; i++)
			piece.bojeSve[i] = new Color(i / 10f, 1f - i / 10f, 0.5f);
		piece.bojeSve[10] = Color.white;
		return piece.gameObject;
	}

	/// <summary>Stands in for the countdown's clip: after its 1.3 seconds its last event calls Odbrojavanje.UgasiSe.</summary>
	class CountdownClip : MonoBehaviour
	{
		void OnEnable()
		{
			StartCoroutine(Play());
		}

		IEnumerator Play()
		{
			yield return new WaitForSeconds(1.3f);
			SendMessage("UgasiSe");
		}
	}
}
