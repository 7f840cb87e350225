/*
 * Runs a single-player tic-tac-toe game against a bot in a Unity scene. Update raycasts mouse
 * clicks to named cells and buttons, Unesi puts the player's X (0) into the shared Stanje board,
 * and SacekajBotu lets BotIgra answer half a second later with an O (1). BotIgra tries a chain of
 * move strategies, each of which may be skipped with a chance set by the difficulty Tezina, and
 * falls back to a random empty cell. After each move, ProveriKrajIgre and the move count decide
 * between a win and a draw, and SacekajIResetuj shows the result, updates PlayerPrefs statistics
 * and coins, waits, and then calls ZavrsiPartiju and Resetuj to start the next round. Input is
 * gated by mozeDaIgra, and the 2PL button hands control to a separate multiplayer object and
 * deactivates this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Inspector must fill the array fields with the sizes the indexing below assumes: nine entries
/// in each of PoljaXPolja and PoljaYPolja, eight in Linije, three in tabovi and three in Rezultati.
/// </summary>
public class Manager : MonoBehaviour
{
	public AudioSource zvukPotez;

	public AudioSource zvukPobedioSi;

	public AudioSource zvukIzgubioSi;

	public GameObject PobedioText;

	public GameObject NereshenoText;

	public GameObject PorukaX;

	public GameObject PorukaY;
    //prati broj pobeda,poraza i nereseno
    public TextMesh[] Rezultati;

    public GameObject GornjiSingle;

    public GameObject GornjiMulti;

    public GameObject Obelezi;

    public GameObject[] Tezine;

    public GameObject Multiplayer;

    public GameObject Poruka;

    public GameObject WonCoins;

    public TextMesh porukaCoins;

	public TextMesh ukupnoCoins;

	public TextMesh ukupnoCoinsFront;

	public GameObject coinsDugme;
    //niz resetovanih linija(3x,3y,2xy)
    public GameObject[] Linije;

    //poteza u trenutnoj instanci igre
    private int brojPoteza;

    /// <summary>
    /// Board cells are indexed row * 3 + column: -1 is empty, 0 is the player's X and 1 is the
    /// bot's O. Every strategy method reads and writes this array directly.
    /// </summary>
    public int[] Stanje;

    /// <summary>
    /// Holds the copy of a button's material that AnimateButton takes when it dims the button and
    /// puts back when it restores it.
    /// </summary>
    private Material save;

    /// <summary>
    /// Indexed like Stanje. PromeniPolja turns on the entry for each cell holding 0, PoljaYPolja
    /// does the same for 1, and Resetuj turns both off.
    /// </summary>
    public GameObject[] PoljaXPolja;

    public GameObject[] PoljaYPolja;

	public GameObject loader;

	public GameObject[] tabovi;

	public AudioSource DugmeZvuk;

	public AudioSource ZvukEasy;

    public AudioSource ZvukMedium;

    public AudioSource ZvukHard;

    /// <summary>
    /// Every cell and difficulty button in Update checks this flag. It is cleared while the bot
    /// waits to move and at the start of a result pause.
    /// </summary>
    private bool mozeDaIgra = true;

    /// <summary>
    /// Counts rounds finished in this session; ZavrsiPartiju uses its parity to decide when to send
    /// an ad message.
    /// </summary>
    private int brojIgara;

    /// <summary>
    /// Difficulty: 1 Easy, 2 Medium, 3 Hard, 4 Expert. It sets how often each bot strategy is
    /// skipped and how many coins a player win pays.
    /// </summary>
    private int Tezina = 1;

    /// <summary>
    /// Name of the object hit when the mouse went down; a release acts only if it lands on the same
    /// name.
    /// </summary>
    private string rez = string.Empty;

    /// <summary>
    /// Counts player wins since the difficulty was last changed; the difficulty buttons zero it.
    /// </summary>
    private int brojPobedaNaTezini;

    /// <summary>
    /// Overall and per-difficulty tallies of player (X) wins, bot (O) wins and draws, each mirrored
    /// in a PlayerPrefs key with the same name.
    /// </summary>
    private int brojPobedaX;

    private int brojPobedaO;

    private int brojNereseno;

    private int brojPobedaXEasy;

    private int brojPobedaOEasy;

    private int brojNeresenoEasy;

    private int brojPobedaXMedium;

    private int brojPobedaOMedium;

    private int brojNeresenoMedium;

    private int brojPobedaXHard;

    private int brojPobedaOHard;

    private int brojNeresenoHard;

    private int brojPobedaXExpert;

    private int brojPobedaOExpert;

    private int brojNeresenoExpert;

    private bool Single = true;

    private bool igrac2;

    /// <summary>
    /// Set when the bot completes a line, so SacekajBotu leaves input blocked and Resetuj gives the
    /// bot the first move of the next round.
    /// </summary>
    private bool BotPobedio;

    private bool Igrac1 = true;

    private bool KrajIgre;

    /// <summary>
    /// True from the start of a result pause until ZavrsiPartiju runs, so a round is counted as
    /// finished once even if 2PL interrupts the pause.
    /// </summary>
    private bool cekaReset;

    private int[][] mat;

    /// <summary>
    /// Name of the object whose press animation is on, kept by AnimacijaDugmeta between press and
    /// release.
    /// </summary>
    private string pom = string.Empty;

	/// <summary>
	/// Zeroes the fifteen statistic keys in PlayerPrefs only; the counter fields and score texts
	/// keep their values.
	/// </summary>
	private void ResetujStatistiku()
	{
		PlayerPrefs.SetInt("brojPobedaX", 0);
		PlayerPrefs.SetInt("brojPobedaO", 0);
		PlayerPrefs.SetInt("brojNereseno", 0);
		PlayerPrefs.SetInt("brojPobedaXEasy", 0);
		PlayerPrefs.SetInt("brojPobedaOEasy", 0);
		PlayerPrefs.SetInt("brojNeresenoEasy", 0);
		PlayerPrefs.SetInt("brojPobedaXMedium", 0);
		PlayerPrefs.SetInt("brojPobedaOMedium", 0);
		PlayerPrefs.SetInt("brojNeresenoMedium", 0);
		PlayerPrefs.SetInt("brojPobedaXHard", 0);
		PlayerPrefs.SetInt("brojPobedaOHard", 0);
		PlayerPrefs.SetInt("brojNeresenoHard", 0);
		PlayerPrefs.SetInt("brojPobedaXExpert", 0);
		PlayerPrefs.SetInt("brojPobedaOExpert", 0);
		PlayerPrefs.SetInt("brojNeresenoExpert", 0);
	}

	public void UcitajStatistiku()
	{
		// The presence of the overall X-wins key is taken to mean all fifteen keys exist.
		// Otherwise every key is written as zero and the fields keep their current values.
		if (PlayerPrefs.HasKey("brojPobedaX"))
		{
			brojPobedaX = PlayerPrefs.GetInt("brojPobedaX");
			brojPobedaO = PlayerPrefs.GetInt("brojPobedaO");
			brojNereseno = PlayerPrefs.GetInt("brojNereseno");
			brojPobedaXEasy = PlayerPrefs.GetInt("brojPobedaXEasy");
			brojPobedaOEasy = PlayerPrefs.GetInt("brojPobedaOEasy");
			brojNeresenoEasy = PlayerPrefs.GetInt("brojNeresenoEasy");
			brojPobedaXMedium = PlayerPrefs.GetInt("brojPobedaXMedium");
			brojPobedaOMedium = PlayerPrefs.GetInt("brojPobedaOMedium");
			brojNeresenoMedium = PlayerPrefs.GetInt("brojNeresenoMedium");
			brojPobedaXHard = PlayerPrefs.GetInt("brojPobedaXHard");
			brojPobedaOHard = PlayerPrefs.GetInt("brojPobedaOHard");
			brojNeresenoHard = PlayerPrefs.GetInt("brojNeresenoHard");
			brojPobedaXExpert = PlayerPrefs.GetInt("brojPobedaXExpert");
			brojPobedaOExpert = PlayerPrefs.GetInt("brojPobedaOExpert");
			brojNeresenoExpert = PlayerPrefs.GetInt("brojNeresenoExpert");
		}
		else
		{
			PlayerPrefs.SetInt("brojPobedaX", 0);
			PlayerPrefs.SetInt("brojPobedaO", 0);
			PlayerPrefs.SetInt("brojNereseno", 0);
			PlayerPrefs.SetInt("brojPobedaXEasy", 0);
			PlayerPrefs.SetInt("brojPobedaOEasy", 0);
			PlayerPrefs.SetInt("brojNeresenoEasy", 0);
			PlayerPrefs.SetInt("brojPobedaXMedium", 0);
			PlayerPrefs.SetInt("brojPobedaOMedium", 0);
			PlayerPrefs.SetInt("brojNeresenoMedium", 0);
			PlayerPrefs.SetInt("brojPobedaXHard", 0);
			PlayerPrefs.SetInt("brojPobedaOHard", 0);
			PlayerPrefs.SetInt("brojNeresenoHard", 0);
			PlayerPrefs.SetInt("brojPobedaXExpert", 0);
			PlayerPrefs.SetInt("brojPobedaOExpert", 0);
			PlayerPrefs.SetInt("brojNeresenoExpert", 0);
		}
		Rezultati[0].text = brojPobedaX.ToString();
		Rezultati[1].text = brojPobedaO.ToString();
		Rezultati[2].text = brojNereseno.ToString();
	}

	/// <summary>
	/// Writes every counter field back to its key; SacuvajStatistiku is called once per finished
	/// round from SacekajIResetuj.
	/// </summary>
	private void SacuvajStatistiku()
	{
		PlayerPrefs.SetInt("brojPobedaX", brojPobedaX);
		PlayerPrefs.SetInt("brojPobedaO", brojPobedaO);
		PlayerPrefs.SetInt("brojNereseno", brojNereseno);
		PlayerPrefs.SetInt("brojPobedaXEasy", brojPobedaXEasy);
		PlayerPrefs.SetInt("brojPobedaOEasy", brojPobedaOEasy);
		PlayerPrefs.SetInt("brojNeresenoEasy", brojNeresenoEasy);
		PlayerPrefs.SetInt("brojPobedaXMedium", brojPobedaXMedium);
		PlayerPrefs.SetInt("brojPobedaOMedium", brojPobedaOMedium);
		PlayerPrefs.SetInt("brojNeresenoMedium", brojNeresenoMedium);
		PlayerPrefs.SetInt("brojPobedaXHard", brojPobedaXHard);
		PlayerPrefs.SetInt("brojPobedaOHard", brojPobedaOHard);
		PlayerPrefs.SetInt("brojNeresenoHard", brojNeresenoHard);
		PlayerPrefs.SetInt("brojPobedaXExpert", brojPobedaXExpert);
		PlayerPrefs.SetInt("brojPobedaOExpert", brojPobedaOExpert);
		PlayerPrefs.SetInt("brojNeresenoExpert", brojNeresenoExpert);
	}

	private void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a key that has never been written, so a first run shows
		// 0 coins.
		ukupnoCoins.text = PlayerPrefs.GetInt("coinsCount").ToString();
		ukupnoCoinsFront.text = ukupnoCoins.text;
		UcitajStatistiku();
		// The board must exist before BotIgra can make the opening move below.
		Stanje = new int[9];
		for (int i = 0; i < 9; i++)
		{
			Stanje[i] = -1;
		}
		mat = new int[3][];
		for (int j = 0; j < 3; j++)
		{
			mat[j] = new int[3];
		}
		// Random.Range with integers excludes the upper bound, so num runs from 0 to 99 and the
		// bot opens on 30 of those 100 values.
		int num = UnityEngine.Random.Range(0, 100);
		if (num < 30)
		{
			BotIgra();
		}
		PodesiMarker();
	}

	/// <summary>
	/// Writes the bot's 1 into the empty cells of row red (pravac 1), column red (pravac 2), the
	/// diagonal 0-4-8 (pravac 3) or the diagonal 2-4-6 (pravac 4); red is ignored for the
	/// diagonals. PlayAttack calls this only when the line holds two bot cells and one empty cell,
	/// so exactly one cell changes, and the final diagonal branches rely on that.
	/// </summary>
	public void Pobedi(int red, int pravac)
	{
		switch (pravac)
		{
		case 1:
			for (int k = 0; k < 3; k++)
			{
				// Row red covers cells red*3 to red*3+2; for red 1 that is cells 3, 4 and 5.
				if (Stanje[red * 3 + k] == -1)
				{
					Stanje[red * 3 + k] = 1;
				}
			}
			break;
		case 2:
			for (int l = 0; l < 3; l++)
			{
				// Column red covers cells red, red+3 and red+6.
				if (Stanje[l * 3 + red] == -1)
				{
					Stanje[l * 3 + red] = 1;
				}
			}
			break;
		case 3:
			if (Stanje[0] == -1)
			{
				Stanje[0] = 1;
			}
			else if (Stanje[4] == -1)
			{
				Stanje[4] = 1;
			}
			else
			{
				Stanje[8] = 1;
			}
			break;
		case 4:
			if (Stanje[2] == -1)
			{
				Stanje[2] = 1;
			}
			else if (Stanje[4] == -1)
			{
				Stanje[4] = 1;
			}
			else
			{
				Stanje[6] = 1;
			}
			break;
		}
	}

	/// <summary>
	/// Uses the same line encoding as Pobedi and also writes the bot's 1. PlayDefence calls it when
	/// the player holds two cells of a line and the third is empty, so the bot takes the cell the
	/// player needs to win.
	/// </summary>
	public void Brani(int red, int pravac)
	{
		switch (pravac)
		{
		case 1:
			for (int k = 0; k < 3; k++)
			{
				if (Stanje[red * 3 + k] == -1)
				{
					Stanje[red * 3 + k] = 1;
				}
			}
			break;
		case 2:
			for (int l = 0; l < 3; l++)
			{
				if (Stanje[l * 3 + red] == -1)
				{
					Stanje[l * 3 + red] = 1;
				}
			}
			break;
		case 3:
			if (Stanje[0] == -1)
			{
				Stanje[0] = 1;
			}
			else if (Stanje[4] == -1)
			{
				Stanje[4] = 1;
			}
			else
			{
				Stanje[8] = 1;
			}
			break;
		case 4:
			if (Stanje[2] == -1)
			{
				Stanje[2] = 1;
			}
			else if (Stanje[4] == -1)
			{
				Stanje[4] = 1;
			}
			else
			{
				Stanje[6] = 1;
			}
			break;
		}
	}

	public void OdigrajPotez(int x, int y)
	{
	}

	/// <summary>
	/// Looks for a line where the bot wins this move, plays it and returns true. A roll first may
	/// skip the search: 40% on Easy, 20% on Medium, 10% on Hard, and never on Expert, which has no
	/// case.
	/// </summary>
	public bool PlayAttack()
	{
		int num = UnityEngine.Random.Range(0, 100);
		switch (Tezina)
		{
		case 1:
			if (num < 40)
			{
				return false;
			}
			break;
		case 2:
			if (num < 20)
			{
				return false;
			}
			break;
		case 3:
			if (num < 10)
			{
				return false;
			}
			break;
		}
		// Each line scores +1 per bot cell and -1 per player cell. A score of 2 over three cells
		// is possible only with two bot cells and one empty cell: 1, 1, -1 gives 2, while 1, 1, 0
		// gives 1.
		int num2 = 0;
		int num3 = 0;
		int num4 = 0;
		int num5 = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (Stanje[i * 3 + j] == 1)
				{
					num2++;
				}
				else if (Stanje[i * 3 + j] == 0)
				{
					num2--;
				}
				if (Stanje[j * 3 + i] == 1)
				{
					num3++;
				}
				else if (Stanje[j * 3 + i] == 0)
				{
					num3--;
				}
			}
			// Rows and columns are tested as soon as each is scored, in the order row 0, column 0,
			// row 1, column 1 and so on, so the first winning line in that order is played.
			if (num2 == 2)
			{
				Pobedi(i, 1);
				return true;
			}
			if (num3 == 2)
			{
				Pobedi(i, 2);
				return true;
			}
			// The diagonal scores build up across the three passes, over cells i*3+i (0, 4, 8) and
			// i*3+|i-2| (2, 4, 6), and are judged only after the loop.
			if (Stanje[i * 3 + i] == 1)
			{
				num4++;
			}
			else if (Stanje[i * 3 + i] == 0)
			{
				num4--;
			}
			if (Stanje[i * 3 + Mathf.Abs(i - 2)] == 1)
			{
				num5++;
			}
			else if (Stanje[i * 3 + Mathf.Abs(i - 2)] == 0)
			{
				num5--;
			}
			// Row and column scores restart for the next i; the diagonal scores carry over.
			num2 = 0;
			num3 = 0;
		}
		if (num4 == 2)
		{
			Pobedi(10, 3);
			return true;
		}
		if (num5 == 2)
		{
			Pobedi(10, 4);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Mirror of PlayAttack with the signs swapped: a line scores +1 per player cell and -1 per bot
	/// cell, so 2 means two player cells and one empty cell, which Brani fills. It uses the same
	/// skip chances and line order and returns true only if it moved.
	/// </summary>
	public bool PlayDefence()
	{
		int num = UnityEngine.Random.Range(0, 100);
		switch (Tezina)
		{
		case 1:
			if (num < 40)
			{
				return false;
			}
			break;
		case 2:
			if (num < 20)
			{
				return false;
			}
			break;
		case 3:
			if (num < 10)
			{
				return false;
			}
			break;
		}
		int num2 = 0;
		int num3 = 0;
		int num4 = 0;
		int num5 = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (Stanje[i * 3 + j] == 0)
				{
					num2++;
				}
				else if (Stanje[i * 3 + j] == 1)
				{
					num2--;
				}
				if (Stanje[j * 3 + i] == 0)
				{
					num3++;
				}
				else if (Stanje[j * 3 + i] == 1)
				{
					num3--;
				}
			}
			if (num2 == 2)
			{
				Brani(i, 1);
				return true;
			}
			if (num3 == 2)
			{
				Brani(i, 2);
				return true;
			}
			if (Stanje[i * 3 + i] == 0)
			{
				num4++;
			}
			else if (Stanje[i * 3 + i] == 1)
			{
				num4--;
			}
			if (Stanje[i * 3 + Mathf.Abs(i - 2)] == 0)
			{
				num5++;
			}
			else if (Stanje[i * 3 + Mathf.Abs(i - 2)] == 1)
			{
				num5--;
			}
			num2 = 0;
			num3 = 0;
		}
		if (num4 == 2)
		{
			Brani(10, 3);
			return true;
		}
		if (num5 == 2)
		{
			Brani(10, 4);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes the centre cell 4 when it is empty. The skip roll is 60% on Easy, 30% on Medium, and
	/// 10% on Hard and Expert; BotIgra never calls this on Easy.
	/// </summary>
	public bool PlayCenter()
	{
		int num = UnityEngine.Random.Range(0, 100);
		switch (Tezina)
		{
		case 1:
			if (num < 60)
			{
				return false;
			}
			break;
		case 2:
			if (num < 30)
			{
				return false;
			}
			break;
		case 3:
			if (num < 10)
			{
				return false;
			}
			break;
		case 4:
			if (num < 10)
			{
				return false;
			}
			break;
		}
		if (Stanje[4] != 0 && Stanje[4] != 1)
		{
			Stanje[4] = 1;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reached from BotIgra on Hard and Expert only. If the player holds two opposite corners and
	/// the roll is above 30, it takes the first empty edge (1, 3, 5, 7) and returns false when none
	/// is free; on Hard, rolls 31 to 99 of the 90 that pass the skip take this branch. Otherwise it
	/// takes the first empty corner in the order 8, 2, 6, 0, passing over corner 8 while the player
	/// holds cell 5.
	/// </summary>
	public bool PlayDiagonal()
	{
		int num = UnityEngine.Random.Range(0, 100);
		switch (Tezina)
		{
		case 1:
			if (num < 60)
			{
				return false;
			}
			break;
		case 2:
			if (num < 30)
			{
				return false;
			}
			break;
		case 3:
			if (num < 10)
			{
				return false;
			}
			break;
		}
		if ((Stanje[0] == 0 && Stanje[8] == 0) || (Stanje[2] == 0 && Stanje[6] == 0))
		{
			if (num > 30)
			{
				if (Stanje[1] == -1)
				{
					Stanje[1] = 1;
					return true;
				}
				if (Stanje[3] == -1)
				{
					Stanje[3] = 1;
					return true;
				}
				if (Stanje[5] == -1)
				{
					Stanje[5] = 1;
					return true;
				}
				if (Stanje[7] == -1)
				{
					Stanje[7] = 1;
					return true;
				}
				return false;
			}
		}
		if (Stanje[8] == -1 && Stanje[5] != 0)
		{
			Stanje[8] = 1;
			return true;
		}
		if (Stanje[2] == -1)
		{
			Stanje[2] = 1;
			return true;
		}
		if (Stanje[6] == -1)
		{
			Stanje[6] = 1;
			return true;
		}
		if (Stanje[0] == -1)
		{
			Stanje[0] = 1;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Packs the empty cell indices at the front of array and writes 1 into one chosen uniformly.
	/// For example, with empty cells 2, 5 and 7, num is 3 and Range(0, 3) picks from array[0..2].
	/// Callers reach this only while a cell is free, since a round ends at nine moves.
	/// </summary>
	public void PlayRandom()
	{
		int num = 0;
		int[] array = new int[9];
		for (int i = 0; i < 9; i++)
		{
			if (Stanje[i] == -1)
			{
				array[num] = i;
				num++;
			}
		}
		int num2 = UnityEngine.Random.Range(0, num);
		Stanje[array[num2]] = 1;
	}

	/// <summary>
	/// Runs strategies in order until one returns true: Easy uses attack and defence, Medium adds
	/// the centre, and Hard and Expert add corner play, with a random cell as the last resort. It
	/// then redraws the board, counts the move, and starts the result pause for a bot win (rez 1)
	/// or for a draw at nine moves (rez 2).
	/// </summary>
	public void BotIgra()
	{
		switch (Tezina)
		{
		case 1:
			if (!PlayAttack() && !PlayDefence())
			{
				PlayRandom();
			}
			break;
		case 2:
			if (!PlayAttack() && !PlayDefence() && !PlayCenter())
			{
				PlayRandom();
			}
			break;
		case 3:
			if (!PlayAttack() && !PlayDefence() && !PlayCenter() && !PlayDiagonal())
			{
				PlayRandom();
			}
			break;
		case 4:
			if (!PlayAttack() && !PlayDefence() && !PlayCenter() && !PlayDiagonal())
			{
				PlayRandom();
			}
			break;
		}
		PromeniPolja();
		brojPoteza++;
		if (ProveriKrajIgre(1))
		{
			// SacekajBotu reads this right after the call, and Resetuj reads it to give the bot
			// the next opening move.
			BotPobedio = true;
			StartCoroutine(SacekajIResetuj(2f, 1));
		}
		else if (brojPoteza == 9)
		{
			StartCoroutine(SacekajIResetuj(2f, 2));
		}
	}

	/// <summary>
	/// Deactivating the object stops its coroutines, so a coin banner left on by an interrupted
	/// SacekajIResetuj is hidden here.
	/// </summary>
	private void OnDisable()
	{
		WonCoins.SetActive(false);
	}

	/// <summary>
	/// Shows and records a result (rez 1 bot win, 2 draw, 3 player win) and starts the next round
	/// after t seconds. The parameter rez hides the string field of the same name.
	/// </summary>
	private IEnumerator SacekajIResetuj(float t, int rez)
	{
		mozeDaIgra = false;
		cekaReset = true;
		switch (rez)
		{
		case 1:
			zvukIzgubioSi.Play();
			PobedioText.SetActive(true);
			NereshenoText.SetActive(false);
			PorukaX.SetActive(false);
			PorukaY.SetActive(true);
			brojPobedaO++;
			switch (Tezina)
			{
			case 1:
				brojPobedaOEasy++;
				break;
			case 2:
				brojPobedaOMedium++;
				break;
			case 3:
				brojPobedaOHard++;
				break;
			case 4:
				brojPobedaOExpert++;
				break;
			}
			break;
		case 2:
			PobedioText.SetActive(false);
			NereshenoText.SetActive(true);
			PorukaX.SetActive(false);
			PorukaY.SetActive(false);
			brojNereseno++;
			switch (Tezina)
			{
			case 1:
				brojNeresenoEasy++;
				break;
			case 2:
				brojNeresenoMedium++;
				break;
			case 3:
				brojNeresenoHard++;
				break;
			case 4:
				brojNeresenoExpert++;
				break;
			}
			break;
		case 3:
			WonCoins.SetActive(true);
			zvukPobedioSi.Play();
			PobedioText.SetActive(true);
			NereshenoText.SetActive(false);
			PorukaX.SetActive(true);
			PorukaY.SetActive(false);
			brojPobedaX++;
			switch (Tezina)
			{
			// Easy, Medium and Hard pay 2 coins and Expert pays 5. The total lives in
			// ConstSet.coinsCount and is copied to the coinsCount key that Start reads.
			case 1:
				brojPobedaXEasy++;
				porukaCoins.text = "+2";
				ConstSet.coinsCount += 2;
				break;
			case 2:
				brojPobedaXMedium++;
				porukaCoins.text = "+2";
				ConstSet.coinsCount += 2;
				break;
			case 3:
				brojPobedaXHard++;
				porukaCoins.text = "+2";
				ConstSet.coinsCount += 2;
				break;
			case 4:
				brojPobedaXExpert++;
				porukaCoins.text = "+5";
				ConstSet.coinsCount += 5;
				break;
			}
			brojPobedaNaTezini++;
			PlayerPrefs.SetInt("coinsCount", ConstSet.coinsCount);
			ukupnoCoins.text = PlayerPrefs.GetInt("coinsCount").ToString();
			ukupnoCoinsFront.text = ukupnoCoins.text;
			coinsDugme.GetComponent<CoinsHolderButton>().setButtonSize(ConstSet.coinsCount);
			break;
		}
		Rezultati[0].text = brojPobedaX.ToString();
		Rezultati[1].text = brojPobedaO.ToString();
		Rezultati[2].text = brojNereseno.ToString();
		SacuvajStatistiku();
		Poruka.SetActive(true);
		// The achievements object is optional; when it is absent, no achievement progress is
		// recorded.
		if (GameObject.Find("AchievementsCounter") != null)
		{
			AchCounter component = GameObject.Find("AchievementsCounter").GetComponent<AchCounter>();
			component.PovecajIksOks();
		}
		// Execution resumes after t seconds unless the object is deactivated first, in which case
		// the 2PL handler calls ZavrsiPartiju itself.
		yield return new WaitForSeconds(t);
		Poruka.SetActive(false);
		WonCoins.SetActive(false);
		ZavrsiPartiju();
		// The current difficulty is kept, and Resetuj may let the bot open the new round.
		Resetuj(Tezina);
		mozeDaIgra = true;
	}

	// The end of a finished game after its result pause, also when 2PL cut the pause short.
	private void ZavrsiPartiju()
	{
		// Clearing cekaReset first stops a later 2PL press from counting this round again.
		cekaReset = false;
		brojIgara++;
		// The ad message goes out after rounds 2, 4, 6 and so on, and only while an object named
		// Comunication is active.
		if (brojIgara % 2 == 0 && GameObject.Find("Comunication") != null)
		{
			GameObject.Find("Comunication").SendMessage("Reklame", "KrajMiniIgriceIksOks");
		}
		ConstSet.miniGamesCounter++;
		ConstSet.finishedMiniGame = true;
	}

	/// <summary>
	/// Returns true if any of the eight lines holds vrednost in all three cells, checking rows,
	/// then columns, then diagonals, and turns on the Linije entry of the first match only. Empty
	/// cells are -1, so an empty line never matches 0 or 1.
	/// </summary>
	public bool ProveriKrajIgre(int vrednost)
	{
		if (Stanje[0] == Stanje[1] && Stanje[1] == Stanje[2] && Stanje[2] == vrednost)
		{
			Linije[0].SetActive(true);
			return true;
		}
		if (Stanje[3] == Stanje[4] && Stanje[4] == Stanje[5] && Stanje[5] == vrednost)
		{
			Linije[1].SetActive(true);
			return true;
		}
		if (Stanje[6] == Stanje[7] && Stanje[7] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[2].SetActive(true);
			return true;
		}
		if (Stanje[0] == Stanje[3] && Stanje[3] == Stanje[6] && Stanje[6] == vrednost)
		{
			Linije[3].SetActive(true);
			return true;
		}
		if (Stanje[1] == Stanje[4] && Stanje[4] == Stanje[7] && Stanje[7] == vrednost)
		{
			Linije[4].SetActive(true);
			return true;
		}
		if (Stanje[2] == Stanje[5] && Stanje[5] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[5].SetActive(true);
			return true;
		}
		if (Stanje[0] == Stanje[4] && Stanje[4] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[6].SetActive(true);
			return true;
		}
		if (Stanje[2] == Stanje[4] && Stanje[4] == Stanje[6] && Stanje[6] == vrednost)
		{
			Linije[7].SetActive(true);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Turns on the mark of every occupied cell, not just the newest one; marks are turned off only
	/// by Resetuj.
	/// </summary>
	private void PromeniPolja()
	{
		for (int i = 0; i < 9; i++)
		{
			if (Stanje[i] == 0)
			{
				PoljaXPolja[i].SetActive(true);
			}
			else if (Stanje[i] == 1)
			{
				PoljaYPolja[i].SetActive(true);
			}
		}
		zvukPotez.Play();
	}

	/// <summary>
	/// Applies the player's move to cell polje and counts it. A player win starts the pause with
	/// rez 3, the ninth move starts a draw pause, and otherwise the bot takes its turn. Only igrac
	/// 0 writes a mark.
	/// </summary>
	private void Unesi(int polje, int igrac)
	{
		if (igrac == 0)
		{
			Stanje[polje] = 0;
		}
		PromeniPolja();
		brojPoteza++;
		if (ProveriKrajIgre(0))
		{
			StartCoroutine(SacekajIResetuj(2f, 3));
		}
		else if (brojPoteza == 9)
		{
			StartCoroutine(SacekajIResetuj(2f, 2));
		}
		else
		{
			StartCoroutine("SacekajBotu");
		}
	}

	/// <summary>
	/// Blocks input, waits half a second and lets the bot move. Input comes back unless that move
	/// won, in which case it stays blocked until the result pause ends.
	/// </summary>
	private IEnumerator SacekajBotu()
	{
		mozeDaIgra = false;
		yield return new WaitForSeconds(0.5f);
		BotIgra();
		if (!BotPobedio)
		{
			mozeDaIgra = true;
		}
	}

	private void ProveriPobedu()
	{
		if (KrajIgre)
		{
		}
		if (Single)
		{
		}
	}

	private void ProveriPobeduBota()
	{
		if (KrajIgre)
		{
		}
	}

	public void PodesiMarker()
	{
		PostaviTezinu(1);
	}

	/// <summary>
	/// Clears the board, marks and win lines, zeroes the move count and stores the difficulty tez.
	/// The bot opens if it won the last round or on a 30-in-100 roll. BotPobedio is cleared after
	/// that check, so the carried-over first move applies once.
	/// </summary>
	public void Resetuj(int tez)
	{
		for (int i = 0; i < 9; i++)
		{
			Stanje[i] = -1;
			PoljaXPolja[i].SetActive(false);
			PoljaYPolja[i].SetActive(false);
			// Linije has eight entries against nine cells, so index 8 is skipped.
			if (i != 8)
			{
				Linije[i].SetActive(false);
			}
		}
		brojPoteza = 0;
		Tezina = tez;
		int num = UnityEngine.Random.Range(0, 100);
		if (BotPobedio || num < 30)
		{
			BotIgra();
		}
		BotPobedio = false;
		Rezultati[0].text = brojPobedaX.ToString();
		Rezultati[1].text = brojPobedaO.ToString();
		Rezultati[2].text = brojNereseno.ToString();
	}

	/// <summary>
	/// A click counts only if the press and the release hit the same object; the press animation is
	/// released either way.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			AnimacijaDugmeta(rez, 0);
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (rez != string.Empty)
			{
				string text = RaycastFunct(Input.mousePosition);
				if (rez == text)
				{
					// A cell accepts the player only while input is allowed, it is the player's
					// turn and the cell is still empty.
					if (text == "Polje0" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[0] == -1)
						{
							Unesi(0, 0);
						}
						else if (igrac2 && Stanje[0] == 0)
						{
							Unesi(0, 1);
						}
					}
					else if (text == "Polje1" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[1] == -1)
						{
							Unesi(1, 0);
						}
						else if (igrac2 && Stanje[1] == 0)
						{
							Unesi(1, 1);
						}
					}
					else if (text == "Polje2" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[2] == -1)
						{
							Unesi(2, 0);
						}
						else if (igrac2 && Stanje[2] == 0)
						{
							Unesi(2, 1);
						}
					}
					else if (text == "Polje3" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[3] == -1)
						{
							Unesi(3, 0);
						}
						else if (igrac2 && Stanje[3] == 0)
						{
							Unesi(3, 1);
						}
					}
					else if (text == "Polje4" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[4] == -1)
						{
							Unesi(4, 0);
						}
						else if (igrac2 && Stanje[4] == 0)
						{
							Unesi(4, 1);
						}
					}
					else if (text == "Polje5" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[5] == -1)
						{
							Unesi(5, 0);
						}
						else if (igrac2 && Stanje[5] == 0)
						{
							Unesi(5, 1);
						}
					}
					else if (text == "Polje6" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[6] == -1)
						{
							Unesi(6, 0);
						}
						else if (igrac2 && Stanje[6] == 0)
						{
							Unesi(6, 1);
						}
					}
					else if (text == "Polje7" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[7] == -1)
						{
							Unesi(7, 0);
						}
						else if (igrac2 && Stanje[7] == 0)
						{
							Unesi(7, 1);
						}
					}
					else if (text == "Polje8" && mozeDaIgra)
					{
						if (Igrac1 && Stanje[8] == -1)
						{
							Unesi(8, 0);
						}
						else if (igrac2 && Stanje[8] == 0)
						{
							Unesi(8, 1);
						}
					}
					else if (text == "Easy" && mozeDaIgra)
					{
						// Picking the current difficulty again does nothing. A new difficulty
						// restarts the board at once, dropping the round in progress, and zeroes
						// brojPobedaNaTezini.
						if (Tezina != 1)
						{
							PostaviTezinu(1);
							ZvukEasy.Play();
							Resetuj(1);
							brojPobedaNaTezini = 0;
						}
					}
					else if (text == "Medium" && mozeDaIgra)
					{
						if (Tezina != 2)
						{
							PostaviTezinu(2);
							ZvukMedium.Play();
							Resetuj(2);
							brojPobedaNaTezini = 0;
						}
					}
					else if (text == "Hard" && mozeDaIgra)
					{
						if (Tezina != 3)
						{
							PostaviTezinu(3);
							ZvukHard.Play();
							Resetuj(3);
							brojPobedaNaTezini = 0;
						}
					} else if (text == "Expert" && mozeDaIgra) {
						if (Tezina != 4)
						{
							// Expert shares the third tab highlight and the Hard sound, while
							// Resetuj sets Tezina to 4.
							PostaviTezinu(3);
							ZvukHard.Play();
							Resetuj(4);
							brojPobedaNaTezini = 0;
						}
					} else if (text == "2PL") {
						// This button works even during a result pause. ZavrsiPartiju runs here
						// because deactivating this object below stops the pending SacekajIResetuj
						// before it reaches that call.
						DugmeZvuk.Play();
						if (cekaReset)
							ZavrsiPartiju();
						mozeDaIgra = true;
						Poruka.SetActive(false);
						Multiplayer.SetActive(true);
						GornjiSingle.SetActive(false);
						GornjiMulti.SetActive(true);
						// Both messages tolerate a missing receiver; they tell the multiplayer
						// object to start a fresh board and load its own statistics.
						Multiplayer.SendMessage("Resetuj", 1, SendMessageOptions.DontRequireReceiver);
						Multiplayer.SendMessage("UcitajStatistiku", SendMessageOptions.DontRequireReceiver);
						base.gameObject.SetActive(false);
					} else if (text == "ExitDugme") {
						// Logs an event through the optional Comunication object and shows the
						// loader; the round in progress is not recorded.
						DugmeZvuk.Play();
						if (GameObject.Find("Comunication") != null) {
							GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "KrajMiniIgriceIksOks");
						}
						loader.SetActive(true);
					}

				}
			}
			// Releases the animation of the object stored at press time, whatever is under the
			// pointer now.
			AnimacijaDugmeta(rez, 1);
		}
	}

	private void OnEnable()
	{
		// Each time the object is enabled, the first tab is highlighted again.
		PostaviTezinu(1);
	}

	/// <summary>
	/// Highlights one of three tabs: 1 selects the first, 2 the second, and any other value the
	/// third. The parameter pom hides the string field of the same name.
	/// </summary>
	private void PostaviTezinu(int pom)
	{
		if (pom == 1)
		{
			tabovi[0].SetActive(true);
			tabovi[1].SetActive(false);
			tabovi[2].SetActive(false);
		}
		else if (pom == 2)
		{
			tabovi[0].SetActive(false);
			tabovi[1].SetActive(true);
			tabovi[2].SetActive(false);
		}
		else
		{
			tabovi[0].SetActive(false);
			tabovi[1].SetActive(false);
			tabovi[2].SetActive(true);
		}
	}

	/// <summary>
	/// With Onoff 1, stores a copy of the shared material in save and gives the button a new
	/// material of the same colour at alpha 0.8; any other value puts the stored copy back. Since
	/// save holds one material, each restore must follow the dim call for the same button.
	/// </summary>
	private void AnimateButton(GameObject btn, int Onoff)
	{
		if (Onoff == 1)
		{
			save = new Material(btn.GetComponent<Renderer>().sharedMaterial);
			Material material = new Material(btn.GetComponent<Renderer>().sharedMaterial);
			material.color = new Color(save.color.r, save.color.g, save.color.b, 0.8f);
			btn.GetComponent<Renderer>().sharedMaterial = material;
		}
		else
		{
			btn.GetComponent<Renderer>().sharedMaterial = save;
		}
	}

	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hitInfo;
		// Casts a ray from the main camera through the screen point.
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		// The ray reaches at most 30 units, and the name of the first transform hit is what Update
		// compares with the cell and button names.
		if (Physics.Raycast(ray, out hitInfo, 30f))
		{
			return hitInfo.transform.name;
		}
		return string.Empty;
	}

	/// <summary>
	/// With on 0, remembers arg and sets dugmePritisnuto on that object's Animator; any other value
	/// clears the flag on the remembered object and ignores arg. GameObject.Find sees only active
	/// objects, and objects without an Animator are skipped.
	/// </summary>
	private void AnimacijaDugmeta(string arg, int on)
	{
		if (on == 0)
		{
			pom = arg;
			if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
			{
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
		}
		else if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
		{
			GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
		}
	}

	private IEnumerator DrugeReklame()
	{
		// Waits one frame and does nothing more.
		yield return null;
	}
}
