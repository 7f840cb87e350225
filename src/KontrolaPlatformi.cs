/*
 * Places platform patterns above a given height: Start fills the opening stretch, and each
 * accepted call to Presao5Metra picks one pattern for the band 15 units above the height it
 * receives. The pick depends on that height, because higher values widen the range of pattern
 * codes. It also depends on flags read from PudlicaSkripta, and on PrethodnaPlatforma and
 * prethodnaPrethodna, which remember earlier picks so that some pattern kinds are not placed one
 * after another. Each pattern method only computes positions and passes each one, with an integer
 * argument, to a holder through NamestiNaPoziciji. The x values come from the six columns in
 * PozicijeX or from fixed offsets between -2 and 2. When one of three counters is positive, it
 * takes over the choice from the random pick.
 */
using UnityEngine;

public class KontrolaPlatformi : MonoBehaviour {

	/// <summary>
	/// Activated by GenerishiGusteObicnePocetak on a run where the "Tutorijal" PlayerPrefs key is
	/// missing.
	/// </summary>
	public GameObject Tutorijal;
	/// <summary>
	/// Moved and activated by GenerishiKadSkocisSpec5 the first three times that pattern runs; the
	/// "UseMonster" PlayerPrefs key counts those times.
	/// </summary>
	public GameObject UseMonsters;
	/// <summary>
	/// Holders receive positions through NamestiNaPoziciji(position, int). Several patterns mix
	/// holders, so one shape can hold regular, Lazne, LevoDesno or Prekidaci platforms side by
	/// side.
	/// </summary>
	public HolderObicnePlatforme Obicne;
	public HolderLevoDesnoPlatforme LevoDesno;
	public HolderPomeranjePlatforme Pomeranje;
	public HolderPrekidaciPlatforme Prekidaci;
	public HolderPojavljivanjePlatforme Pojavljivanje;
	public HolderLaznePlatforme Lazne;
	public HolderGoreDolePlatforme GoreDole;
	public HolderNestajajuceplatforme Nestajajuce;
	public HolderNestajuKadSkocis KadSkocis;
	public HolderLevoDesno2Platforme LevoDesno2;
	public HolderLazne2 Lazne2;

	/// <summary>
	/// Six column x values that the pattern methods index with 0..5; Start fills it, so no pattern
	/// may run before Start.
	/// </summary>
	private float[] PozicijeX;
	/// <summary>
	/// Column centers symmetric around 0, with a step of about 0.937. Indices 0–2 lie left of
	/// center and 3–5 right of it, which lets the two-per-row layouts put one platform on each
	/// half.
	/// </summary>
	private float[] Pozicije16_9 = {-2.342651f, -1.405591f, -0.4685303f, 0.4685303f, 1.405591f, 2.342651f};

	/// <summary>
	/// When any of PomeranjeBrojka, SlovaBrojka or FederSkela is positive, it replaces the random
	/// pick in Presao5Metra. PomeranjeBrojka is checked first, then FederSkela, then SlovaBrojka.
	/// </summary>
	private int PomeranjeBrojka;
	private int SlovaBrojka;
	public Pudla PudlicaSkripta;
	/// <summary>
	/// Time.time of the last accepted Presao5Metra call; it starts at 0 and drives the 0.1 s
	/// throttle.
	/// </summary>
	private float vreme;
	/// <summary>
	/// Code of the last pattern kind placed, as the dispatch records it. prethodnaPrethodna holds
	/// the value it had before that pick, except that codes 6 and 13 write 13 into it.
	/// </summary>
	private int PrethodnaPlatforma;
	private int prethodnaPrethodna;
	private int FederSkela;

	/// <summary>
	/// Copies the column table before anything is placed, then fills the opening area starting at
	/// height -5.
	/// </summary>
	void Start()
	{
		PozicijeX = new float[6];
		for(int i=0;i<6;i++)
		{
			PozicijeX[i] = Pozicije16_9[i];
		}
		// Must come after PozicijeX is filled, because the opening rows index it.
		GenerishiGusteObicnePocetak(-5);
	}

	/// <summary>
	/// Places the next stretch 15 units above pocetna. A call less than 0.1 s after the last
	/// accepted one does nothing, so a burst of calls places one pattern. vreme changes only on
	/// accepted calls.
	/// </summary>
	public void Presao5Metra(float pocetna)
	{
		if(Time.time - vreme > 0.1f)
		{
			vreme = Time.time;
			// The random pick runs only when no counter is positive; otherwise the else branch
			// below continues that counter's sequence and ignores the height bands.
			if((PomeranjeBrojka < 1) && (SlovaBrojka < 1) && (FederSkela < 1))
			{
				int a;
				// While any of these PudlicaSkripta flags is set, only the GenerishiObicneDokLeti
				// layout is placed. Setting a to -1 makes every dispatch block below miss, unless
				// the PrethodnaPlatforma == 5 rule turns it into 10.
				if(PudlicaSkripta.ElisaUkljucena || PudlicaSkripta.FederAktivan || PudlicaSkripta.OdskocnaAktivna || PudlicaSkripta.RaketaAktivna || PudlicaSkripta.Ozivljavanje)
				{
					a = -1;
					GenerishiObicneDokLeti(pocetna + 15);
					// Adds one regular platform 5 units up when prethodnaPrethodna is 5 or 6. The
					// value is read before the update a few lines below changes it.
					if((prethodnaPrethodna == 5)||(prethodnaPrethodna == 6))
					{
						NapraviJedan(pocetna + 5);
					}
				}
				else if(pocetna < 75)
				{
					// Integer Random.Range excludes its upper bound, so below height 75 a is
					// always 0. Each higher band adds codes; for example, pocetna 180 falls in the
					// <200 band, giving Random.Range(0,5) and codes 0–4.
					a = Random.Range(0,1);
				}
				else if(pocetna < 125)
				{
					a = Random.Range(0,2);
				}
				else if(pocetna < 166)
				{
					a = Random.Range(0,3);
				}
				else if(pocetna < 200)
				{
					a = Random.Range(0,5);
				}
				else if(pocetna < 270)
				{
					a = Random.Range(0,7);
				}
				else if(pocetna < 350)
				{
					a = Random.Range(0,8);
				}
				else if(pocetna < 400)
				{
					a = Random.Range(0,10);
				}
				else if(pocetna < 450)
				{
					a = Random.Range(0,11);
				}
				else if(pocetna < 550)
				{
					a = Random.Range(0,12);
				}
				else if(pocetna < 570)
				{
					// From 550 up to 570 every pick is 13, so that stretch is built only from
					// LevoDesno2 layouts.
					a = 13;
				}
				else
				{
					// From 570 upward all codes 0–13 are possible, each with a chance of 1/14
					// before the remaps below.
					a = Random.Range(0,14);
				}
				// Above height 300 a pick of 0 splits three ways: about a third each become 9 and
				// 11, and the rest stay 0. Codes 0, 9 and 11 all end in GenerishiObicne with
				// PrethodnaPlatforma set to 0.
				if((a == 0)&&(pocetna>300))
				{
					int s = Random.Range(0,100);
					if(s < 33)
					{
						a = 9;
					}
					else if(s < 66)
					{
						a = 11;
					}
				}
				// A pick of 1 becomes 9 (regular platforms) for s 0–32 and 12 (GenerishiLevoDesno)
				// for s 33–65. It stays 1 (GenerishiLazne) for s 66–99, so Lazne patterns follow
				// 34% of these picks.
				if(a == 1)
				{
					int s = Random.Range(0,100);
					if(s < 33)
					{
						a = 9;
					}
					else if(s < 66)
					{
						a = 12;
					}
				}
				// Saves the previous pick before any dispatch block overwrites PrethodnaPlatforma;
				// this line runs on the PudlicaSkripta-flag path as well.
				prethodnaPrethodna = PrethodnaPlatforma;
				// A previous code of 5 forces this pick to regular platforms and overrides the
				// remaps above. On the flag path those platforms are added on top of the
				// GenerishiObicneDokLeti layout.
				if(PrethodnaPlatforma == 5)
				{
					a = 10;
				}
				// The dispatch blocks are separate ifs, but none of them changes a, so at most one
				// runs. Each block records the code that the next call checks against.
				if( a == 0)
				{
					PrethodnaPlatforma = a;
					GenerishiObicne(pocetna + 15);
				}
				if( a == 1)
				{
					PrethodnaPlatforma = a;
					GenerishiLazne(pocetna + 15);
				}
				if( a == 2)
				{
					PrethodnaPlatforma = a;
					GenerishiPrekidaci(pocetna + 15);
				}
				if( a == 3)
				{
					// GoreDole is not placed right after codes 5, 6, 7 or 9; such a pick places
					// regular platforms and records 0 instead.
					if(PrethodnaPlatforma == 5 || PrethodnaPlatforma == 6 || PrethodnaPlatforma == 7 || PrethodnaPlatforma == 9)
					{
						PrethodnaPlatforma = 0;
						GenerishiObicne(pocetna + 15);
					}
					else
					{
						PrethodnaPlatforma = a;
						GenerishiGoreDole(pocetna + 15);
					}
				}
				if(a == 4)
				{
					// Half of code-4 picks use the LevoDesno chooser and half the LevoDesno2 one;
					// both record 4.
					if(Random.Range(0,100)<50)
						GenerishiLevoDesno(pocetna + 15);
					else
						GenerishiLevoDesno2(pocetna + 15);
					PrethodnaPlatforma = a;
				}
				if( a == 5)
				{
					// Code 5 always ends in regular platforms with PrethodnaPlatforma set to 0.
					// The Random.Range call in the condition is evaluated only when none of the
					// listed previous codes match.
					if( (PrethodnaPlatforma == 3)  || (PrethodnaPlatforma == 5) || (PrethodnaPlatforma == 6) || (PrethodnaPlatforma == 9) || Random.Range(0,100) < 90)
					{
						PrethodnaPlatforma = 0;
						GenerishiObicne(pocetna + 15);
					}
					else
					{
						PrethodnaPlatforma = 0;
						GenerishiObicne(pocetna + 15);
					}
				}
				if(a == 6)
				{
					GenerishiLevoDesno2(pocetna + 15);
					// Codes 6 and 13 leave PrethodnaPlatforma unchanged and write 13 into
					// prethodnaPrethodna, replacing the value saved above.
					prethodnaPrethodna = 13;
				}
				if((a == 7)||(a==8))
				{
					// Codes 7 and 8 both lead here. Nestajajuce layouts are not placed right after
					// codes 3 or 5, so such a pick falls back to regular platforms; otherwise the
					// result is recorded as 7.
					if( (PrethodnaPlatforma == 3) || (PrethodnaPlatforma == 5) )
					{
						PrethodnaPlatforma = 0;
						GenerishiObicne(pocetna + 15);
					}
					else
					{
						PrethodnaPlatforma = 7;
						GenerishiNestajajuce(pocetna + 15);
					}
				}
				// Codes 9, 10 and 11 all place regular platforms. Codes 9 and 11 come from the
				// remaps above, and 10 comes from the PrethodnaPlatforma == 5 rule.
				if(a == 9)
				{
					PrethodnaPlatforma = 0;
					GenerishiObicne(pocetna + 15);
				}
				if(a == 10)
				{
					PrethodnaPlatforma = 0;
					GenerishiObicne(pocetna + 15);
				}
				if(a == 11)
				{
					PrethodnaPlatforma = 0;
					GenerishiObicne(pocetna + 15);
				}
				if( a == 12)
				{
					// Code 12 comes from the remap of 1 or, from height 570 up, directly from the
					// roll. It uses only the LevoDesno chooser.
					GenerishiLevoDesno(pocetna + 15);
					PrethodnaPlatforma = a;
				}
				if(a == 13)
				{
					GenerishiLevoDesno2(pocetna + 15);
					prethodnaPrethodna = a;
				}
			}
			else
			{
				// PomeranjeBrojka is handled first. If one of the four flags is set (Ozivljavanje
				// is not checked here), it places the GenerishiObicneDokLeti layout, clears the
				// counter and adds one platform 2 units above pocetna. Otherwise it counts down
				// and places nothing on this call.
				if(PomeranjeBrojka > 0)
				{
					prethodnaPrethodna = PrethodnaPlatforma;
					if(PudlicaSkripta.ElisaUkljucena||PudlicaSkripta.FederAktivan||PudlicaSkripta.OdskocnaAktivna||PudlicaSkripta.RaketaAktivna)
					{
						GenerishiObicneDokLeti(pocetna + 15);
						PomeranjeBrojka = 0;
						NapraviJedan(pocetna + 2);
					}
					else
					{
						PomeranjeBrojka --;
					}
				}
				else if(FederSkela > 0)
				{
					// FederSkela counts down by one per accepted call. Its flag check leaves out
					// FederAktivan, so with only that flag set, GenerisiLazneSpec22 is still
					// placed.
					prethodnaPrethodna = PrethodnaPlatforma;
					FederSkela--;
					if(PudlicaSkripta.ElisaUkljucena || PudlicaSkripta.OdskocnaAktivna || PudlicaSkripta.RaketaAktivna)
					{
						GenerishiObicneDokLeti(pocetna + 15);
					}
					else
					{
						GenerisiLazneSpec22(pocetna + 15);
					}
				}
				else
				{
					// This branch is reached only when SlovaBrojka is at least 1, so the decrement
					// stops at 0 or above. The step that reaches 0 places ObicneSlovoL and earlier
					// steps place ObicneSlovoO; starting from 3 gives O, O, L unless a flag
					// replaces a step.
					prethodnaPrethodna = PrethodnaPlatforma;
					SlovaBrojka--;
					if(PudlicaSkripta.ElisaUkljucena || PudlicaSkripta.FederAktivan || PudlicaSkripta.OdskocnaAktivna || PudlicaSkripta.RaketaAktivna)
					{
						GenerishiObicneDokLeti(pocetna + 15);
					}
					else if(SlovaBrojka == 0)
					{
						ObicneSlovoL(pocetna + 15);
					}
					else
					{
						ObicneSlovoO(pocetna + 15);
					}
				}
			}
		}
	}
	/// <summary>
	/// Three LevoDesno2 platforms at x 0 and heights +0, +2 and +4, with Lazne2 platforms filling
	/// the gaps at +1 and +3.
	/// </summary>
	private void GenLevoDesno2SaLazne(float pocetna)
	{
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna,0),0);
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna+2,0),0);
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna+4,0),0);
		Lazne2.NamestiNaPoziciji(new Vector3(0,pocetna+1,0),0);
		Lazne2.NamestiNaPoziciji(new Vector3(0,pocetna+3,0),0);
	}

	/// <summary>
	/// The same column of three LevoDesno2 platforms without the Lazne2 platforms, leaving 2-unit
	/// gaps.
	/// </summary>
	private void GenLevoDesno2(float pocetna)
	{
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna,0),0);
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna+2,0),0);
		LevoDesno2.NamestiNaPoziciji(new Vector3(0,pocetna+4,0),0);
	}

	/// <summary>
	/// Picks one of the two LevoDesno2 layouts with equal chance; codes 4, 6 and 13 use it.
	/// </summary>
	private void GenerishiLevoDesno2(float pocetna)
	{
		if(Random.Range(0,100) < 50)
			GenLevoDesno2(pocetna);
		else
			GenLevoDesno2SaLazne(pocetna);
	}

	/// <summary>
	/// One regular platform in column 2, just left of center, at the given height; both flag paths
	/// in Presao5Metra call it.
	/// </summary>
	private void NapraviJedan(float pocetna)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[2],pocetna,0),0);
	}

	/// <summary>
	/// Three regular platforms in random columns, 1.5 units apart and covering +0 to +3, all with
	/// argument 1. Presao5Metra places this layout while a PudlicaSkripta flag is set.
	/// </summary>
	private void GenerishiObicneDokLeti(float PocetnaVisina)
	{
		for(int i=0;i<3;i++)
		{
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*1.5f),0),1);
		}
	}

	/// <summary>
	/// Three regular platforms stacked in the rightmost column, 1.5 apart, all with argument 7.
	/// </summary>
	private void GenerishiObicnePoslePomeranje(float pocetna)
	{
		for(int i=0;i<3;i++)
		{
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],pocetna+(i*1.5f),0),7);
		}
	}

	/// <summary>
	/// Picks one regular-platform layout from a roll whose range moves up with height. The values
	/// 0–24, 25–49, 50–74 and 75–99 map to the dense, normal, hard and ultra layouts, and 100 or
	/// more maps to special shapes.
	/// </summary>
	private void GenerishiObicne(float pocetna)
	{
		int a;
		// Example: at height 400, a comes from 50–299, which is 250 values. 200 of them are 100 or
		// more, so special shapes come out 80% of the time and the hard and ultra layouts 10%
		// each. Below 100 only the dense layout is possible.
		if(pocetna < 100)
		{
			a = Random.Range(0,25);
		}
		else if(pocetna < 155)
		{
			a = Random.Range(0,75);
		}
		else if(pocetna < 250)
		{
			a = Random.Range(25,100);
		}
		else if(pocetna < 300)
		{
			a = Random.Range(25,150);
		}
		else if(pocetna < 350)
		{
			a = Random.Range(50,200);
		}
		else
		{
			a = Random.Range(50,300);
		}
		if(a < 25)
		{
			GenerishiGusteObicne(pocetna);
		}
		else if(a  < 50)
		{
			GenerishiNormalObicne(pocetna);
		}
		else if(a < 75)
		{
			GenerishiHardObicne(pocetna);
		}
		else if( a < 100)
		{
			GenerishiUltraObicne(pocetna);
		}
		else
		{
			GenerishiSpecijalkeObicne(pocetna);
		}
	}

	/// <summary>
	/// With no "Tutorijal" key, this stores the key, shows Tutorijal and places no opening
	/// platforms. Later runs get 24 rows 0.8 apart, each with one platform on the left half and one
	/// on the right; starting from -5, the rows span -4.2 to 14.2.
	/// </summary>
	private void GenerishiGusteObicnePocetak(float PocetnaVisina)
	{
		if(PlayerPrefs.HasKey("Tutorijal"))
		{
			for(int i=1;i<25;i++)
			{
				Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,3)],PocetnaVisina + (i*0.8f),0),1);
				Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(3,6)],PocetnaVisina + (i*0.8f),0),1);
			}
		}
		else
		{
			// Only the presence of the key is checked above; the stored value is not read here.
			PlayerPrefs.SetString("Tutorijal","aaa");
			Tutorijal.SetActive(true);
		}
	}

	/// <summary>
	/// Five rows one unit apart, each with one platform in each column pair (0–1, 2–3, 4–5). The
	/// middle one always gets argument -1, and the side ones get -1 or 0, because integer
	/// Random.Range excludes 1.
	/// </summary>
	private void GenerishiGusteObicne(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,2)],PocetnaVisina + (i*1),0),Random.Range(-1,1));
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(2,4)],PocetnaVisina + (i*1),0),-1);
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(4,6)],PocetnaVisina + (i*1),0),Random.Range(-1,1));
		}
	}
	/// <summary>
	/// Five rows one unit apart, with one platform on each half; the argument counts from 1 to 5
	/// going up the rows.
	/// </summary>
	private void GenerishiNormalObicne(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,3)],PocetnaVisina + (i*1),0),i+1);
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(3,6)],PocetnaVisina + (i*1),0),i+1);
		}
	}
	/// <summary>
	/// Three platforms 1.5 apart in any column, all with argument 7, so there are fewer and wider
	/// gaps than in the dense and normal layouts.
	/// </summary>
	private void GenerishiHardObicne(float PocetnaVisina)
	{
		for(int i=0;i<3;i++)
		{
			Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina + (i*1.5f),0),7);
		}
	}
	/// <summary>
	/// Three platforms 2 units apart in independent random columns, with arguments 1, 5 and 8 from
	/// bottom to top.
	/// </summary>
	private void GenerishiUltraObicne(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina + 2,0),5);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina + 4,0),8);
	}

	/// <summary>
	/// x is drawn from 0–8, giving each of the nine fixed shapes below a 1/9 chance.
	/// </summary>
	private void GenerishiSpecijalkeObicne(float PocetnaVisina)
	{
		int x = Random.Range(0,9);
		if(x == 0)
		{
			ObicneKvadrat(PocetnaVisina);
		}
		else if(x == 1)
		{
			ObicneSrce(PocetnaVisina);
		}
		else if(x == 2)
		{
			ObicneX(PocetnaVisina);
		}
		else if (x == 3)
		{
			ObicneShiljak(PocetnaVisina);
		}
		else if(x == 4)
		{
			ObicneKvadrat2(PocetnaVisina);
		}
		else if(x == 5)
		{
			ObicneKvadrat3(PocetnaVisina);
		}
		else if(x == 6)
		{
			ObicneKvadrat4(PocetnaVisina);
		}
		else if(x == 7)
		{
			ObicneKvadrat5(PocetnaVisina);
		}
		else if(x == 8)
		{
			ObicneKvadrat6(PocetnaVisina);
		}
	}

	/// <summary>
	/// Four platforms: centered at +0 and +4, with the leftmost column at +1.33 and the rightmost
	/// at +2.66, splitting the 4-unit height into thirds.
	/// </summary>
	private void ObicneKvadrat(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+4,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+1.33f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2.66f,0),0);
	}
	/// <summary>
	/// The same frame as ObicneKvadrat, but each middle level has a Lazne platform on one edge and
	/// a regular one on the other, and the regular one switches sides between the two levels.
	/// </summary>
	private void ObicneKvadrat2(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+4,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+1.33f,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2.66f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+1.33f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2.66f,0),0);
	}
	/// <summary>
	/// Left edge at the bottom and right edge at the top, joined by one LevoDesno platform at the
	/// center at +2.
	/// </summary>
	private void ObicneKvadrat3(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+4,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(0,PocetnaVisina +2,0),0);
	}
	/// <summary>
	/// The middle row at +2 has its regular platform in the center and Lazne platforms on both
	/// edges.
	/// </summary>
	private void ObicneKvadrat4(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+4,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2,0),0);
	}
	/// <summary>
	/// Like ObicneKvadrat4, plus a second top platform at the left edge and a Lazne one at the
	/// bottom right.
	/// </summary>
	private void ObicneKvadrat5(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+4,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+4,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina,0),0);
	}
	/// <summary>
	/// A Prekidaci platform at the bottom center, below two regular ones at +2 and +4.
	/// </summary>
	private void ObicneKvadrat6(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+4,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
	}
	/// <summary>
	/// Eight regular platforms on x offsets up to ±1.6 across 2.8 units of height.
	/// GenerishiGoreDoleSpec5, GenerishiNestajajuceSpec4 and GenerisiLazneSpec3 reuse the same
	/// coordinates.
	/// </summary>
	private void ObicneSrce(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina ,0),29);
		Obicne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina +1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina +1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-1.6f,PocetnaVisina +2,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(1.6f,PocetnaVisina +2,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina +2.8f,0),30);
		Obicne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina +2.8f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina +2.2f,0),0);
	}
	/// <summary>
	/// Seven platforms: a pair at ±1 at +1 and at +3 around a center one at +2, with end platforms
	/// at x 2 (bottom) and x -2 (top), both with argument 29.
	/// </summary>
	private void ObicneX(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina ,0),29);
		Obicne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina +1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina +1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina +2,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina +3,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina +3,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina +4,0),29);
	}

	/// <summary>
	/// Ten platforms 0.5 apart, zigzagging from column 0 to column 5 and back to column 1,
	/// alternating between regular and Lazne.
	/// </summary>
	private void ObicneShiljak(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),29);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina + 0.5f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina + 1,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina + 1.5f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina + 2,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina + 2.5f,0),30);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina + 3,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina + 3.5f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina + 4,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina + 4.5f,0),2);
	}

	/// <summary>
	/// Seven regular platforms: centered at +0 and +3, on the left edge at +0.2, +1.5 and +2.8, and
	/// on the right edge at +0.2 and +2.8.
	/// </summary>
	private void ObicneSlovoC(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+0.2f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+0.2f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+1.5f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+3,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2.8f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+2.8f,0),30);
	}

	/// <summary>
	/// Eight regular platforms: centered at +0 and +3, and on both edges at +0.2, +1.5 and +2.8.
	/// The two at +1.5 use argument 0 and the rest use 1.
	/// </summary>
	private void ObicneSlovoO(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+0.2f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+0.2f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+1.5f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+1.5f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+3,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2.8f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+2.8f,0),1);
	}

	/// <summary>
	/// Five regular platforms: a bottom row at x -2, 0 and 2, then the left edge at +1.5 and +3.
	/// </summary>
	private void ObicneSlovoL(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+1.5f,0),1);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+3,0),0);
	}

	/// <summary>
	/// Below 175 only the plain pair is used. From 175 to 214 the roll is 10–49, giving the plain
	/// pair 15/40 and Spec1 25/40. From 215 up the roll is 40–99, giving Spec1 10/60 and Spec2 and
	/// Spec3 25/60 each.
	/// </summary>
	private void GenerishiLevoDesno(float PocetnaVisina)
	{
		int a = 0;
		if(PocetnaVisina < 175)
		{
			a = Random.Range(0,25);
		}
		else if(PocetnaVisina < 215)
		{
			a = Random.Range(10,50);
		}
		else
		{
			a = Random.Range(40,100);
		}
		if(a < 25)
		{
			GenerishiLevoDesnoObicne(PocetnaVisina);
		}
		else if(a < 50)
		{
			 GenerishiLevoDesnoSpec1(PocetnaVisina);
		}
		else if(a < 75)
		{
			GenerishiLevoDesnoSpec2(PocetnaVisina);
		}
		else
		{
			GenerishiLevoDesnoSpec3(PocetnaVisina);
		}
	}

	/// <summary>
	/// Two platforms 2.5 apart. Random.Range(1,5) yields columns 1–4, so the outermost columns are
	/// never used.
	/// </summary>
	private void GenerishiLevoDesnoObicne(float PocetnaVisina)
	{
		for(int i=0;i<2;i++)
		{
			LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(1,5)],PocetnaVisina+(i*2.5f),0),0);
		}
	}

	/// <summary>
	/// Ten platforms in mirrored pairs, one row per unit: the pairs spread from the center columns
	/// out to the edges at +2 and come back in at +4.
	/// </summary>
	private void GenerishiLevoDesnoSpec1(float PocetnaVisina)
	{
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+1,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+1,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+3,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+3,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina+4,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina+4,0),0);
	}

	/// <summary>
	/// Spec1 without its +2 edge row, leaving a two-unit gap in the middle.
	/// </summary>
	private void GenerishiLevoDesnoSpec2(float PocetnaVisina)
	{
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+1,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+1,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+3,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+3,0),0);

		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina+4,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina+4,0),0);		
	}

	/// <summary>
	/// Three LevoDesno platforms at x 0, two units apart.
	/// </summary>
	private void GenerishiLevoDesnoSpec3(float PocetnaVisina)
	{
		LevoDesno.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		LevoDesno.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+4,0),0);
	}

	/// <summary>
	/// Below 200 only the three-platform stack is used. From 200 to 349 Spec1 takes half the picks,
	/// and from 350 up each of the three layouts takes one third.
	/// </summary>
	private void GenerishiPrekidaci(float PocetnaVisina)
	{
		int a = 0;
		if(PocetnaVisina < 200)
		{
			a = 0;
		}
		else if(PocetnaVisina < 350)
		{
			 a = Random.Range(0,2);
		}
		else
		{
			a = Random.Range(0,3);
		}
		if(a == 0)
		{
			GenerishiPrekidaciRandom(PocetnaVisina);
		}
		else if(a  == 1)
		{
			GenerishiPrekidaciSpec1(PocetnaVisina);
		}
		else
		{
			GenerishiPrekidaciSpec2(PocetnaVisina);
		}
	}

	/// <summary>
	/// Three Prekidaci platforms at x 0, 1.5 apart; nothing here is random.
	/// </summary>
	private void GenerishiPrekidaciRandom(float PocetnaVisina)
	{
		for(int i=0;i<3;i++)
		{
			Prekidaci.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+(i*1.5f),0),0);
		}
	}

	/// <summary>
	/// Five Prekidaci platforms one unit apart, moving between x -2, 2 and 0.
	/// </summary>
	private void GenerishiPrekidaciSpec1(float PocetnaVisina)
	{
		Prekidaci.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+1,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+3,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+4,0),0);
	}

	/// <summary>
	/// Prekidaci platforms at the bottom left and top right, with a GoreDole platform between them
	/// at the center.
	/// </summary>
	private void GenerishiPrekidaciSpec2(float PocetnaVisina)
	{
		Prekidaci.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Prekidaci.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+4,0),0);
	}


	/// <summary>
	/// Below 275 only the random pair is used; from 275 Spec1 becomes possible, from 350 Spec2 and
	/// Spec3, from 400 Spec4 and Spec5, and from 450 all layouts. Both 100–149 and 150–199 lead to
	/// Spec2, doubling its weight; at 420, for example, Spec2 gets 100 of 350 values.
	/// </summary>
	private void GenerishiGoreDole(float PocetnaVisina)
	{
		int a = 0;
		if(PocetnaVisina < 275)
		{
			a = Random.Range(0,50);
		}
		else if(PocetnaVisina < 315)
		{
			a = Random.Range(0,75);
		}
		else if(PocetnaVisina < 350)
		{
			a = Random.Range(0,100);
		}
		else if(PocetnaVisina < 400)
		{
			a = Random.Range(0,250);
		}
		else if(PocetnaVisina < 450)
		{
			a = Random.Range(0,350);
		}
		else
		{
			a = Random.Range(0,500);
		}

		if(a < 50)
		{
			GenerishiGoreDoleRandom(PocetnaVisina);
		}
		else if(a < 100)
		{
			GenerishiGoreDoleSpec1(PocetnaVisina);
		}
		else if(a < 150)
		{
			GenerishiGoreDoleSpec2(PocetnaVisina);
		}
		else if(a < 200)
		{
			GenerishiGoreDoleSpec2(PocetnaVisina);
		}
		else if(a < 250)
		{
			GenerishiGoreDoleSpec3(PocetnaVisina);
		}
		else if(a < 300)
		{
			GenerishiGoreDoleSpec4(PocetnaVisina);
		}
		else if(a < 350)
		{
			GenerishiGoreDoleSpec5(PocetnaVisina);
		}
		else if(a < 400)
		{
			GenerishiGoreDoleSpec6(PocetnaVisina);
		}
		else if(a < 450)
		{
			GenerishiGoreDoleSpec7(PocetnaVisina);
		}
		else
		{
			GenerishiGoreDoleSpec8(PocetnaVisina);
		}

	}

	/// <summary>
	/// Two GoreDole platforms in random columns at +0.5 and +2.5.
	/// </summary>
	private void GenerishiGoreDoleRandom(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina + 0.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina + 2.5f,0),0);
	}

	/// <summary>
	/// Two rows of three at x -2, 0 and 2, at heights +0 and +2.
	/// </summary>
	private void GenerishiGoreDoleSpec1(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+2,0),0);
	}

	/// <summary>
	/// A LevoDesno platform at the bottom center, then GoreDole platforms in both edge columns at
	/// +2.5.
	/// </summary>
	private void GenerishiGoreDoleSpec2(float PocetnaVisina)
	{
		LevoDesno.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2.5f,0),0);
	}

	/// <summary>
	/// Eight GoreDole platforms, one every 0.5 units, moving between x -2, 2, -1, 1 and 0.
	/// </summary>
	private void GenerishiGoreDoleSpec3(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+0.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+1,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+3,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+3.5f,0),0);
	}

	/// <summary>
	/// Nine platforms: outer pairs at +0 and +3, inner pairs at +0.75 and +2.25, and one at the
	/// center at +1.5, so the two sides meet in the middle.
	/// </summary>
	private void GenerishiGoreDoleSpec4(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+0.75f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+0.75f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+1.5f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+2.25f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+2.25f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+3,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+3,0),0);
	}

	/// <summary>
	/// The eight ObicneSrce coordinates, all with GoreDole platforms.
	/// </summary>
	private void GenerishiGoreDoleSpec5(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+1,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1.6f,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1.6f,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+2.8f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+2.8f,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2.2f,0),0);
	}
	/// <summary>
	/// Full rows of three at +0 and +2, joined on the left by one platform at +1.
	/// </summary>
	private void GenerishiGoreDoleSpec6(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);

		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina +1,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+2,0),0);
	}

	/// <summary>
	/// Full rows of three at +0 and +2, with both sides filled at +1.
	/// </summary>
	private void GenerishiGoreDoleSpec7(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);

		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina +1,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina +1,0),0);

		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+2,0),0);	
	}

	/// <summary>
	/// A bottom row of three, with the left column continuing at +1 and +2.
	/// </summary>
	private void GenerishiGoreDoleSpec8(float PocetnaVisina)
	{
		GoreDole.NamestiNaPoziciji(new Vector3(0,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		GoreDole.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),0);

		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina +1,0),0);

		GoreDole.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+2,0),0);		
	}

	/// <summary>
	/// The roll is 0–199. Spec1, Spec3, Spec4 and Spec2 each get 25 values (12.5%), and Spec5 gets
	/// the remaining 100 (50%).
	/// </summary>
	private void GenerishiKadSkocis(float PocetnaVisina)
	{
		int a = Random.Range(0,200);
		if(a<25)
		{
			 GenerishiKadSkocisSpec1(PocetnaVisina);
		}
		else if (a < 50)
		{
			GenerishiKadSkocisSpec3(PocetnaVisina);
		}
		else if (a < 75)
		{
			GenerishiKadSkocisSpec4(PocetnaVisina);
		}
		else if(a < 100)
		{
			GenerishiKadSkocisSpec2(PocetnaVisina);
		}
		else
		{
			GenerishiKadSkocisSpec5(PocetnaVisina);
		}
	}

	/// <summary>
	/// Five platforms one unit apart in random columns; rows i = 1 and 3 are Lazne and the others
	/// are KadSkocis. The factor 2*0.5 equals 1.
	/// </summary>
	private void GenerishiKadSkocisSpec1(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			if((i+1) % 2 == 0)
			{
				Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*2*0.5f),0),0);
			}
			else
			{
				KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*2*0.5f),0),0);
			}
		}
	}
	/// <summary>
	/// A diagonal of five platforms rising one unit per column, from column 0 to column 4.
	/// </summary>
	private void GenerishiKadSkocisSpec2(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[i],PocetnaVisina+(i*2*0.5f),0),0);
		}
	}

	/// <summary>
	/// Three platforms rising to the right over columns 0, 2 and 4, two units apart; Spec4 is its
	/// mirror image.
	/// </summary>
	private void GenerishiKadSkocisSpec3(float PocetnaVisina)
	{
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina+2,0),0);
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+4,0),0);
	}
	private void GenerishiKadSkocisSpec4(float PocetnaVisina)
	{
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina,0),0);
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina+2,0),0);
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+4,0),0);
	}
	/// <summary>
	/// KadSkocis platforms in column 1 at +0 and +4, plus PostaviMonstera sent for column 4 at
	/// +1.75, with a regular platform just below that at +1.72.
	/// </summary>
	private void GenerishiKadSkocisSpec5(float PocetnaVisina)
	{
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina,0),0);

		// GameObject.Find returns null when no active object has that name, so this line needs
		// "PomociIMonsteriSve" active in the scene. SendMessage calls its PostaviMonstera with the
		// position.
		GameObject.Find("PomociIMonsteriSve").SendMessage("PostaviMonstera",new Vector3(PozicijeX[4],PocetnaVisina+1.75f,0));
		// The two-argument Vector3 constructor leaves z at 0, as in the other calls.
		Obicne.NamestiNaPoziciji (new Vector3 (PozicijeX [4], PocetnaVisina + 1.72f),-1);
		// UseMonsters is shown at x 0, +2 on the first three runs of this pattern: the
		// "UseMonster" key goes from missing to 1, then 2, then 5. At 5 neither check matches, so
		// the object is no longer moved or activated.
		if(!PlayerPrefs.HasKey("UseMonster"))
		{
			UseMonsters.transform.position = new Vector3(0,PocetnaVisina+2,0);
			UseMonsters.SetActive(true);
			PlayerPrefs.SetInt("UseMonster",1);
		}
		else
		{
			if(PlayerPrefs.GetInt("UseMonster") == 1)
			{
				UseMonsters.transform.position = new Vector3(0,PocetnaVisina+2,0);
				UseMonsters.SetActive(true);
				PlayerPrefs.SetInt("UseMonster",2);
			}
			else if(PlayerPrefs.GetInt("UseMonster") == 2)
			{
				UseMonsters.transform.position = new Vector3(0,PocetnaVisina+2,0);
				UseMonsters.SetActive(true);
				PlayerPrefs.SetInt("UseMonster",5);
			}
		}
		KadSkocis.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+4,0),0);
	}

	/// <summary>
	/// Below 75 only Spec1 and Spec2 are possible; from 75 to 214 Spec3 is added, and from 215 to
	/// 249 part of Spec4. From 250 to 299 Spec4 takes 75 of 150 values, from 300 Spec5 appears, and
	/// from 350 Spec6 takes 50 of 300.
	/// </summary>
	private void GenerishiNestajajuce(float PocetnaVisina)
	{
		int a = 0;
		if(PocetnaVisina < 75)
		{
			a = Random.Range(0,50);
		}
		else if(PocetnaVisina < 215)
		{
			a = Random.Range (0,75);
		}
		else if(PocetnaVisina < 250)
		{
			a = Random.Range(0,100);
		}
		else if(PocetnaVisina < 300)
		{
			a = Random.Range(0,150);
		}
		else if(PocetnaVisina < 350)
		{
			a = Random.Range(0,200);
		}
		else
		{
			a = Random.Range(0,300);
		}

		if(a < 25)
		{
			GenerishiNestajajuceSpec1(PocetnaVisina);
		}
		else if(a < 50)
		{
			GenerishiNestajajuceSpec2(PocetnaVisina);
		}
		else if(a < 75)
		{
			GenerishiNestajajuceSpec3(PocetnaVisina);
		}
		else if(a < 150)
		{
			GenerishiNestajajuceSpec4(PocetnaVisina);
		}
		else if(a < 250)
		{
			GenerishiNestajajuceSpec5(PocetnaVisina);
		}
		else
		{
			GenerishiNestajajuceSpec6(PocetnaVisina);
		}
	}

	/// <summary>
	/// Nine platforms 0.5 apart in random columns; rows i = 1, 4 and 7 get argument 1 and the
	/// others 0.
	/// </summary>
	private void GenerishiNestajajuceSpec1(float PocetnaVisina)
	{
		for(int i=0;i<9;i++)
		{
			if(i % 3 == 1 )
			{
				Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*0.5f),0),1);
			}
			else
			{
				Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*0.5f),0),0);
			}
		}
	}

	/// <summary>
	/// Five platforms one unit apart in random columns; only the middle one (i = 2) gets argument
	/// 1.
	/// </summary>
	private void GenerishiNestajajuceSpec2(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			if(i == 2)
			{
				Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*1f),0),1);
			}
			else
			{
				Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*1f),0),0);
			}
		}
	}

	/// <summary>
	/// Full rows of six at +0 and +4, plus edge platforms at +1.33 and +2.66 as in ObicneKvadrat.
	/// Arguments 0 and 1 are mixed so that each level has both.
	/// </summary>
	private void GenerishiNestajajuceSpec3(float PocetnaVisina)
	{
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina,0),0);

		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+4,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina+4,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina+4,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina+4,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina+4,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+4,0),1);

		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+1.33f,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+1.33f,0),1);

		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina+2.66f,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina+2.66f,0),0);
	}

	/// <summary>
	/// The ObicneSrce coordinates with Nestajajuce platforms, mixing arguments 0 and 1.
	/// </summary>
	private void GenerishiNestajajuceSpec4(float PocetnaVisina)
	{
		Nestajajuce.NamestiNaPoziciji(new Vector3(0,PocetnaVisina	,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+1,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-1.6f,PocetnaVisina+2,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(1.6f,PocetnaVisina+2,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+2.8f,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+2.8f,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2.2f,0),1);
	}

	/// <summary>
	/// Nine platforms in the same layout as GenerisiLazneSpec4: corner pairs at +0 and +4, inner
	/// pairs at +1 and +3, and one at the center at +2.
	/// </summary>
	private void GenerishiNestajajuceSpec5(float PocetnaVisina)
	{
		Nestajajuce.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+1,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+3,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+3,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+4,0),0);
		Nestajajuce.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+4,0),1);
	}

	/// <summary>
	/// The ObicneShiljak zigzag, with Nestajajuce platforms in place of its regular ones and Lazne
	/// in between.
	/// </summary>
	private void GenerishiNestajajuceSpec6(float PocetnaVisina)
	{
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina + 0.5f,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina + 1,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina + 1.5f,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina + 2,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina + 2.5f,0),30);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[4],PocetnaVisina + 3,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[3],PocetnaVisina + 3.5f,0),1);
		Nestajajuce.NamestiNaPoziciji(new Vector3(PozicijeX[2],PocetnaVisina + 4,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[1],PocetnaVisina + 4.5f,0),2);
	}



	/// <summary>
	/// a comes from 0–74, so Spec1, Spec4 and Spec3 each get one third of the picks.
	/// </summary>
	private void GenerishiLazne(float PocetnaVisina)
	{
		int a = Random.Range(0,75);
		if(a < 25)
		{
			GenerisiLazneSpec1(PocetnaVisina);
		}
		else if(a < 50)
		{
			GenerisiLazneSpec4(PocetnaVisina);
		}
		else if(a < 75)
		{
			GenerisiLazneSpec3(PocetnaVisina);
		}
		else
		{
			GenerisiLazneSpec4(PocetnaVisina);
		}
	}

	/// <summary>
	/// Five platforms one unit apart in random columns; rows i = 1 and 3 are Lazne and the rest are
	/// regular.
	/// </summary>
	private void GenerisiLazneSpec1(float PocetnaVisina)
	{
		for(int i=0;i<5;i++)
		{
			if((i+1) % 2 == 0)
			{
				Lazne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*2*0.5f),0),0);
			}
			else
			{
				Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+(i*2*0.5f),0),0);
			}
		}
	}

	/// <summary>
	/// A single regular platform in the leftmost column, with argument -2.
	/// </summary>
	private void GenerisiLazneSpec21(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),-2);
	}

	/// <summary>
	/// Placed on FederSkela steps: two regular platforms in the rightmost column at +0 and +2, then
	/// one centered at +4, all with argument -1.
	/// </summary>
	private void GenerisiLazneSpec22(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina,0),-1);
		Obicne.NamestiNaPoziciji(new Vector3(PozicijeX[5],PocetnaVisina +2,0),-1);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+4,0),-1);
	}

	/// <summary>
	/// The ObicneSrce coordinates with four Lazne and four regular platforms; the two at ±1.6 use
	/// argument 30.
	/// </summary>
	private void GenerisiLazneSpec3(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina	,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-1.6f,PocetnaVisina+2,0),30);
		Obicne.NamestiNaPoziciji(new Vector3(1.6f,PocetnaVisina+2,0),30);
		Lazne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+2.8f,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+2.8f,0),1);
		Lazne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2.2f,0),1);
	}

	/// <summary>
	/// Regular platforms on the four corners and at the center at +2, and Lazne platforms on the
	/// inner pairs at +1 and +3.
	/// </summary>
	private void GenerisiLazneSpec4(float PocetnaVisina)
	{
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina,0),30);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina,0),21);
		Lazne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+1,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+1,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(0,PocetnaVisina+2,0),21);
		Lazne.NamestiNaPoziciji(new Vector3(-1,PocetnaVisina+3,0),0);
		Lazne.NamestiNaPoziciji(new Vector3(1,PocetnaVisina+3,0),0);
		Obicne.NamestiNaPoziciji(new Vector3(-2,PocetnaVisina+4,0),21);
		Obicne.NamestiNaPoziciji(new Vector3(2,PocetnaVisina+4,0),30);
	}


	/// <summary>
	/// One Pomeranje platform in the leftmost column.
	/// </summary>
	private void GenerishiPomeranje(float PocetnaVisina)
	{
		Pomeranje.NamestiNaPoziciji(new Vector3(PozicijeX[0],PocetnaVisina,0),0);
	}

	/// <summary>
	/// Two Pojavljivanje platforms in random columns, one at +0 with argument 5 and one at +2.25
	/// with argument 0.
	/// </summary>
	private void GenerishiPojavljivanje(float PocetnaVisina)
	{
		Pojavljivanje.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina,0),5);
		Pojavljivanje.NamestiNaPoziciji(new Vector3(PozicijeX[Random.Range(0,6)],PocetnaVisina+2.25f,0),0);
	}

}
