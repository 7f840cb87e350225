/*
 * Scene 5, the mini-game X-O: the player (X) against the bot (O) at four difficulties (Manager), or two players on
 * one phone (Manager2P). GamePlay (the back button, the game's screens in GLAVNI), each mode with its own board,
 * result popup and win counts, the top bars (difficulty tabs and "2 players"; "1 player" and whose turn it is),
 * the coins counter, the exit button, the texts, the loader.
 */
using UnityEngine;

public static class Scene5
{
	/// <summary>The board's cells, 1.5 apart, the middle one here.</summary>
	const float Cell = 1.5f, BoardY = -0.5f;

	public static void Build()
	{
		GameObject cameraObject = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));
		TextMesh[] texts = new TextMesh[9];

		// the game's screens: statistics and themes have nothing in them (no code fills them or comes back
		// from them), the game screen is shown by GlavnaSve
		GlavnaSve screens = Make.Obj("GLAVNI", null, typeof(GlavnaSve)).GetComponent<GlavnaSve>();
		screens.Ekrani = new GameObject[3];
		screens.Ekrani[0] = Make.Off(Make.Obj("Statistika", screens.transform));
		GameObject game = screens.Ekrani[1] = Make.Off(Make.Obj("IgraEkran", screens.transform, typeof(IksOksXML)));
		screens.Ekrani[2] = Make.Off(Make.Obj("Teme", screens.transform));
		texts[8] = Make.Text("Statistika", game.transform, new Vector3(0, 3.3f, 0));

		// the coins counter, whose background grows with the number of digits
		GameObject coins = Make.Obj("CoinsDugme", game.transform, new Vector3(1.6f, 4.5f, 0), typeof(CoinsHolderButton));
		coins.GetComponent<CoinsHolderButton>().pozadina = Make.Obj("Pozadina", coins.transform, typeof(SpriteRenderer)).transform;
		Make.Button("ExitDugme", game.transform, new Vector3(-2.2f, 4.5f, 0));

		// one player: the difficulty tabs (the highlight of the chosen one; Hard and Expert share the last) and "2 players"
		GameObject singleBar = Make.Obj("GornjiSingle", game.transform, new Vector3(0, 3.8f, 0));
		GameObject[] tabs = new GameObject[3];
		string[] levels = { "Easy", "Medium", "Hard", "Expert" };
		for (int i = 0; i < 4; i++)
		{
			GameObject button = Make.Button(levels[i], singleBar.transform, new Vector3(-1.8f + i * 1.2f, 0, 0), typeof(Animator));
			texts[i] = Make.Text("Tekst", button.transform, Vector3.zero);
			if (i != 2)
				tabs[i == 3 ? 2 : i] = Make.Off(Make.Obj("Tab", button.transform, typeof(SpriteRenderer)));
		}
		Make.Button("2PL", singleBar.transform, new Vector3(1.8f, -1, 0), typeof(Animator));

		// two players: "1 player" and whose turn it is
		GameObject multiBar = Make.Off(Make.Obj("GornjiMulti", game.transform, new Vector3(0, 3.8f, 0)));
		Make.Button("1PL", multiBar.transform, new Vector3(1.8f, -1, 0), typeof(Animator));

		Manager single = Make.Off(Make.Obj("Singleplayer", game.transform, typeof(Manager))).GetComponent<Manager>();
		Manager2P multi = Make.Off(Make.Obj("Multiplayer", game.transform, typeof(Manager2P))).GetComponent<Manager2P>();

		single.zvukPotez = Make.Sound("ZvukPotez", single.transform, 0.3f);
		single.zvukPobedioSi = Make.Sound("ZvukPobedioSi", single.transform, 1f);
		single.zvukIzgubioSi = Make.Sound("ZvukIzgubioSi", single.transform, 1f);
		single.DugmeZvuk = Make.Sound("DugmeZvuk", single.transform, 0.3f);
		single.ZvukEasy = Make.Sound("ZvukEasy", single.transform, 0.5f);
		single.ZvukMedium = Make.Sound("ZvukMedium", single.transform, 0.5f);
		single.ZvukHard = Make.Sound("ZvukHard", single.transform, 0.5f);
		Board(single.transform, out single.PoljaXPolja, out single.PoljaYPolja, out single.Linije);
		single.Rezultati = Results(single.transform);
		single.Poruka = Popup(single.transform, out single.PobedioText, out single.NereshenoText, out single.PorukaX, out single.PorukaY);
		texts[4] = single.PobedioText.GetComponent<TextMesh>();
		texts[6] = single.NereshenoText.GetComponent<TextMesh>();
		single.WonCoins = Make.Off(Make.Obj("WonCoins", single.transform, new Vector3(0, -4, -1)));
		single.porukaCoins = Make.Text("PorukaCoins", single.WonCoins.transform, Vector3.zero);
		single.ukupnoCoins = Make.Text("UkupnoCoins", coins.transform, Vector3.zero);
		single.ukupnoCoinsFront = Make.Text("UkupnoCoinsFront", coins.transform, new Vector3(0, 0, -0.1f));
		single.coinsDugme = coins;
		single.GornjiSingle = singleBar;
		single.GornjiMulti = multiBar;
		single.Multiplayer = multi.gameObject;
		single.tabovi = tabs;
		single.loader = loader;

		multi.zvukPotez = Make.Sound("ZvukPotez", multi.transform, 0.3f);
		multi.zvukPobeda = Make.Sound("ZvukPobeda", multi.transform, 1f);
		multi.zvukNereseno = Make.Sound("ZvukNereseno", multi.transform, 1f);
		multi.DugmeZvuk = Make.Sound("DugmeZvuk", multi.transform, 0.3f);
		// an inspector array: empty until Start makes the board's (Manager sends Resetuj before that)
		multi.Stanje = new int[0];
		Board(multi.transform, out multi.PoljaXPolja, out multi.PoljaYPolja, out multi.Linije);
		multi.Rezultati = Results(multi.transform);
		multi.Poruka = Popup(multi.transform, out multi.PobedioText, out multi.NereshenoText, out multi.PorukaX, out multi.PorukaY);
		texts[5] = multi.PobedioText.GetComponent<TextMesh>();
		texts[7] = multi.NereshenoText.GetComponent<TextMesh>();
		multi.TurnZnakX = Make.Off(Make.Obj("NaPotezuX", multiBar.transform, new Vector3(-1, 0, 0), typeof(SpriteRenderer)));
		multi.TurnZnakY = Make.Off(Make.Obj("NaPotezuO", multiBar.transform, new Vector3(-1, 0, 0), typeof(SpriteRenderer)));
		multi.GornjiMulti = multiBar;
		multi.SingleGornji = singleBar;
		multi.Singleplayer = single.gameObject;
		multi.loader = loader;

		GamePlay gamePlay = Make.Obj("GamePlay", null, typeof(GamePlay)).GetComponent<GamePlay>();
		gamePlay.Manager = single.gameObject;
		gamePlay.loader = loader;

		IksOksXML xml = game.GetComponent<IksOksXML>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	/// <summary>
	/// A board: cells Polje0..Polje8 row by row from the top left, each with its X and O (hidden), and the eight
	/// winning lines (rows, columns, the two diagonals), hidden.
	/// </summary>
	static void Board(Transform parent, out GameObject[] x, out GameObject[] o, out GameObject[] lines)
	{
		x = new GameObject[9];
		o = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			GameObject cell = Make.Button("Polje" + i, parent, new Vector3((i % 3 - 1) * Cell, BoardY - (i / 3 - 1) * Cell, 0));
			cell.GetComponent<BoxCollider>().size = new Vector3(Cell, Cell, 1);
			x[i] = Make.Off(Make.Obj("X", cell.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer)));
			o[i] = Make.Off(Make.Obj("O", cell.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer)));
		}
		lines = new GameObject[8];
		for (int i = 0; i < 8; i++)
			lines[i] = Make.Off(Make.Obj("Linija" + i, parent, new Vector3(0, BoardY, -0.2f), typeof(SpriteRenderer)));
	}

	/// <summary>The win counts: X, O, draws.</summary>
	static TextMesh[] Results(Transform parent)
	{
		return new[]
		{
			Make.Text("BrojPobedaX", parent, new Vector3(-1.5f, 2.6f, 0), "0"),
			Make.Text("BrojPobedaO", parent, new Vector3(0, 2.6f, 0), "0"),
			Make.Text("BrojNereseno", parent, new Vector3(1.5f, 2.6f, 0), "0"),
		};
	}

	/// <summary>The result popup: "wins" with the winner's sign, or "draw".</summary>
	static GameObject Popup(Transform parent, out GameObject wins, out GameObject draw, out GameObject xSign, out GameObject oSign)
	{
		GameObject popup = Make.Off(Make.Obj("Poruka", parent, new Vector3(0, BoardY, -1)));
		xSign = Make.Obj("PorukaX", popup.transform, new Vector3(-1, 0, 0), typeof(SpriteRenderer));
		oSign = Make.Obj("PorukaO", popup.transform, new Vector3(-1, 0, 0), typeof(SpriteRenderer));
		wins = Make.Text("Pobedio", popup.transform, new Vector3(0.5f, 0, 0)).gameObject;
		draw = Make.Text("Nereseno", popup.transform, Vector3.zero).gameObject;
		return popup;
	}
}
