/*
 * Runs a snake game on a wrap-around grid of integer cell codes (empty, head, body, corner, tail
 * end, food) and redraws a matching grid of prefab tiles from those codes after every change.
 * Movement is a self-rescheduling chain: Move reads the cell ahead, then steps, grows, eats or
 * collides, redraws, stores a snapshot and starts PozoviMove to call it again after the current
 * delay. Arrow keys, HUD buttons hit by a raycast, swipes and taps beside the head change the
 * direction; most of them stop the pending step and call Move at once. The tail list runs from the
 * cell behind the head to the tail end, with a parallel color list, and up to 20 stored grids plus
 * stored tails let VracanjeZmije rewind the snake and Ozivi resume it after a death. A first
 * collision only delays the snake; a second one in a row ends the run and passes score, coins and
 * length to KomunikacijaZmija.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class KontrolaMatriceExpert : MonoBehaviour {
	public Transform drzacTable;
	public GameObject svajpObjekat;
	public GameObject randomObjekat;
	/// <summary>
	/// Screen position where the current touch began; ProveriSvajp measures the swipe from it and
	/// OdigrajRandom converts it to world space.
	/// </summary>
	private Vector3 pocetnaPozicijaMis = new Vector3();
	/// <summary>
	/// Set when a touch starts on empty HUD space in swipe mode; the next release turns the drag
	/// into a direction.
	/// </summary>
	bool poceoSvajp=false;
	int trenutanScore=0;
	public Camera HudCamera;				
	/// <summary>
	/// Name of the HUD object hit by the latest touch, or empty when the ray hit nothing.
	/// </summary>
	private string rez2dKamera=string.Empty;
	/// <summary>
	/// Ordinary food eaten; every fifth one below 300 also spawns special food.
	/// </summary>
	private int brojPojedenih=0;
	private int brojSvihPojedenih=0;
	
	
	public GameObject parceTablePrefab;     //prefab za jedno polje ponaosob
	/// <summary>
	/// True for the step right after eating: PodesiPoljeIzaGlave then adds 20 to the cell behind
	/// the head, and Move refuses to enter a tail-end cell.
	/// </summary>
	private bool pojeoUPrethodnomKoraku=false;
	/// <summary>
	/// Seconds between steps, so smaller is faster; lowered by 0.005 per ordinary food while above
	/// 0.12 and shifted by 0.04 for four seconds by some special food.
	/// </summary>
	private float brzinaZmije = 0.18f;		//brzina zmije brzina ispisa
	/// <summary>
	/// Starts at 6, the head plus five tail entries; +1 per food eaten, -3 for the shrinking
	/// special.
	/// </summary>
	private int trenutnaDuzina=6;				//neka duzina
	/// <summary>
	/// Direction the next step will take; the input handlers write it.
	/// </summary>
	SmerKretanja smerKretanja;
	/// <summary>
	/// Direction of the last completed step; turns are checked against it so the snake cannot
	/// reverse into its own neck.
	/// </summary>
	SmerKretanja prethodniSmerKretanja;
	
	public int sirinaMatrice;				//sirina matrice (10 u originalu)
	public int visinaMatrice;               //visina matrice  (18 u originalu)
    /// <summary>
    /// Indexed [x][y], x growing rightwards and y upwards. Codes: 0 empty, 1-4 head facing
    /// right/left/up/down, 61-64 the same head with food in the cell ahead, 11-14 tail end, 21-24
    /// straight body, 31-34 corners, 41-44 and 51-54 body and corners plus 20 after eating, 71
    /// ordinary food, 72 and up special food.
    /// </summary>
    int[][] matricaPolja;                   //promenljiva za cuvanje matrice
	/// <summary>
	/// Copy of matricaPolja as last drawn by OsveziSliku; Ozivi fills it with -1.
	/// </summary>
	int[][] prethodnamatricaPolja;          //promenljiva za cuvanje prethodne matrice
	/// <summary>
	/// Visited flags for the PronadjiJedanDeo search; NadjiRep clears them first.
	/// </summary>
	bool[][] obidjeniMatrica;				//promenljiva za cuvanje obidjenih elelmenata rekurzijom
	
	/// <summary>
	/// One tile per cell with the same [x][y] indexing; each holds the ParceTableExpert that
	/// PromeniPolje drives.
	/// </summary>
	Transform[][] matricaObjekata;          //cuvanje instancipresanih objekata
	
	/// <summary>
	/// Grid snapshots, newest at index 0; Move keeps at most 20.
	/// </summary>
	private List<int[][]> matriceStanja = new List<int[][]>();		//za cuvanje stanja unazad
	/// <summary>
	/// Tail cells: index 0 is the cell behind the head, the last entry is the tail end; the head
	/// itself is not in the list.
	/// </summary>
	private List<poljeMatrice> tail = new List<poljeMatrice>();//za cuvanje repa unazad
	/// <summary>
	/// Copies of the tail, newest at index 0, read by index alongside matriceStanja during the
	/// rewind.
	/// </summary>
	private List<List<poljeMatrice>> sviRepovi = new List<List<poljeMatrice>>();//za cuvanje svih repova
	/// <summary>
	/// Color 0-9 for each tail entry at the same index; it grows with the tail and is never
	/// shortened, so it stays at least as long as tail, which OsveziSliku relies on.
	/// </summary>
	private List<int> bojeRepova = new List<int>();

	/// <summary>
	/// Becomes true once the first countdown has finished; before that HUD taps are ignored and
	/// swipes are dropped.
	/// </summary>
	private bool poceoIgru=false;
	int pozicijaGlaveX;                     //za cuvanje pozicije glave
	int pozicijaGlaveY;
	/// <summary>
	/// Steps left before the special food vanishes; -1 when none is on the board.
	/// </summary>
	private int brojKorakaSpecijalka=25;				//za odbrojavanje specijalki
	/// <summary>
	/// Cell of the special food, -1 in both coordinates when there is none.
	/// </summary>
	private int trenutnaSpecijalkaX=-1;
	private int trenutnaSpecijalkaY=-1;
	/// <summary>
	/// Color of the current ordinary food; the tail entry added when it is eaten takes this color.
	/// </summary>
	int trenutnaBoja=0;
	
	public TextMesh trenutanbrojCoina;
	/// <summary>
	/// Set by the first release on the explanation screen, which starts the countdown; poceoIgru
	/// follows only after the countdown ends.
	/// </summary>
	private bool PoceoJeIgru=false;					//pocetak igre
	public GameObject objasnjenjePocetak;
	public GameObject gameplayPocetak;
	/// <summary>
	/// Attempts made by the current NadjiPraznoPolje search; callers reset it to 0.
	/// </summary>
	int dubinaRekurzije=0;
	/// <summary>
	/// True while special food is on the board and counting down.
	/// </summary>
	bool specijalkaAktivna=false;
	public SpecijalkeTreca kontrolaSpec;
	public TextMesh vremeSpec;						//prikaz vremena specijalke
	public TextMesh scoreText;						//skor
	int brojKoina=0;								//broj novca
	/// <summary>
	/// Tail color per cell used when drawing; 10 means the cell has no tail color. Rebuilt by every
	/// OsveziSliku.
	/// </summary>
	int[][] matricaBojenja;							//matrica za bojenje
	
	/// <summary>
	/// Move does nothing while this is true; input handlers raise it and lower it again only when
	/// the game is not over.
	/// </summary>
	bool zabraniMove=false;							//za zabranjivanje move-a
	/// <summary>
	/// True when the current step came from a player turn; the next scheduled step then waits 0.06
	/// s longer.
	/// </summary>
	bool prethodnoKliknuo=false;
	public GameObject odbrojavanjeGame;
	/// <summary>
	/// Set by the first collision; a second collision while it is set ends the game, and any
	/// successful step clears it.
	/// </summary>
	bool naSamrti=false;
	bool krajIgre=false;
	/// <summary>
	/// Growth steps left: each normal step decrements it and the tail shrinks only once it is below
	/// zero. Example: set to 3, the next steps leave 2, 1 and 0, so the snake grows on three steps.
	/// </summary>
	int brojkaHrane=0;
	/// <summary>
	/// Revive is offered only for the first death.
	/// </summary>
	bool poginuoJednom=false;
	/// <summary>
	/// False while a countdown runs, so NastaviIzPauze and Ozivi do not start a second one.
	/// </summary>
	bool mozeOdbrojavanje=true;
	/// <summary>
	/// Base delay that VratiBrzinu restores after a timed speed effect; it follows the
	/// ordinary-food speed-ups.
	/// </summary>
	private float pravaBrzina = 0.18f;				//brzina bez privremenih specijalki

	/// <summary>
	/// When the app is paused mid-game, this stops the countdown and the pending step and opens the
	/// pause dialog, as Escape does; mozeOdbrojavanje is set so resuming can start a fresh
	/// countdown.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		Debug.Log("OnApplicationPause "+paused);
		if(paused && !krajIgre && !KontrolaDijalogaZmija.DijalogPrikazan && PoceoJeIgru)
		{
			StopCoroutine("Odbrojavanje");
			odbrojavanjeGame.SetActive(false);
			StopCoroutine("PozoviMove");
			mozeOdbrojavanje=true;
			GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliPauzaDijalog");
		}
	}
	
	//Start je jednom kada se pokrene aplikacija
	void Start () {
		InicijalizujMatricu();				//pravi se matrica (veliki pocetak) od 0cnstanti
		NapraviPolja(sirinaMatrice,visinaMatrice);	//instanciraju se visible objekti (tabla,mis) sakrivaju se
		PostaviObicnuHranu();
		OsveziSliku();						//za matricu polja plus za prethne matrica da se revidira
	}
	
	/// <summary>
	/// Builds the empty grid and the starting snake facing right. Example with width 10 and height
	/// 18: head at (5,11), body code 21 at x 4 to 1, tail end 11 at x 0; the width must be at least
	/// 10 for x-5 to stay on the board.
	/// </summary>
	void InicijalizujMatricu()
	{
		matricaPolja = new int[sirinaMatrice][];
		obidjeniMatrica = new bool[sirinaMatrice][];
		for(int i = 0; i <  sirinaMatrice; ++i) 
		{
			matricaPolja[i] = new int[visinaMatrice];
			obidjeniMatrica[i] = new bool[visinaMatrice];
		}
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			matricaPolja[i][j]=0;
		}
		
		prethodnamatricaPolja = new int[sirinaMatrice][];
		for(int i = 0; i <  sirinaMatrice; ++i) 
		{
			prethodnamatricaPolja[i] = new int[visinaMatrice];
		}
		
		// sirina /2 i visina /2 + 2, poziva se i startni objekat poziv ove  matrice
		//nalazimi se glava na 2 polja iznad centra
		//za centar matrice  i na dva polja iznad
		int poloviniSirine=sirinaMatrice/2;
		int poloviniVisine=visinaMatrice/2+2;
		
		matricaPolja[poloviniSirine][poloviniVisine]=1; 		//pocetak je nekakav karakter desno
		pozicijaGlaveX=poloviniSirine;
		pozicijaGlaveY=poloviniVisine;
		
		matricaPolja[poloviniSirine-1][poloviniVisine]=21;//nekakav lik sa leve strane od pocetka
		matricaPolja[poloviniSirine-2][poloviniVisine]=21;
		matricaPolja[poloviniSirine-3][poloviniVisine]=21;
		matricaPolja[poloviniSirine-4][poloviniVisine]=21;
		
		poljeMatrice novoPolje=new poljeMatrice();
		novoPolje.y=poloviniVisine;
		novoPolje.x=poloviniSirine-5;
		tail.Insert(0,novoPolje);
		novoPolje.x=poloviniSirine-4;			//ukupno 4 negde i glava
		tail.Insert(0,novoPolje);
		novoPolje.x=poloviniSirine-3;
		tail.Insert(0,novoPolje);
		novoPolje.x=poloviniSirine-2;
		tail.Insert(0,novoPolje);
		novoPolje.x=poloviniSirine-1;
		tail.Insert(0,novoPolje);
		// One random color per tail entry, five in all, matching the five tail cells.
		bojeRepova.Insert(0,UnityEngine.Random.Range(0,10));
		bojeRepova.Insert(0,UnityEngine.Random.Range(0,10));
		bojeRepova.Insert(0,UnityEngine.Random.Range(0,10));
		bojeRepova.Insert(0,UnityEngine.Random.Range(0,10));
		bojeRepova.Insert(0,UnityEngine.Random.Range(0,10));
		
		matricaPolja[poloviniSirine-5][poloviniVisine]=11; 		//rep desno
		
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				prethodnamatricaPolja[i][j]=0;			//prethodnu matricu popunjamo nulama
			}
		}
		
		
		// Separate copy of the start grid, so later changes to matricaPolja do not alter the
		// history.
		int[][] temp = new int[sirinaMatrice][];		//pravi se temp matrica od svih nula
		for(int i = 0; i <  sirinaMatrice; ++i) 
		{
			 temp [i] = new int[visinaMatrice];
		}
		
		for(int i=0;i<sirinaMatrice;i++)			//ova prazna temp matrica se puni podacima od matrice polja
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				temp[i][j]=matricaPolja[i][j];
			}
		}
		
		// The same start snapshot is stored 20 times, so a rewind before 20 steps ends on the
		// starting position.
		for(int i=0;i<20;i++)
		{
			matriceStanja.Insert(0,temp);
		}
		
		//svi repovi dodaju
		List<poljeMatrice> tempTail=new List<poljeMatrice>();
		// Inserting from the end at the front gives a copy in the same order as tail.
		for(int i=0;i<tail.Count;i++)
		{
			tempTail.Insert(0,tail.ElementAt(tail.Count-1-i));
		}
		for(int i=0;i<20;i++)
		{
			sviRepovi.Insert(0,tempTail);
		}
	}
	
	/// <summary>
	/// Creates one tile per cell, spaced 0.2445 apart with x rightwards and y upwards, under
	/// drzacTable. Example: tile (2,3) sits at (-2.3182502 + 0.489, -0.78925 + 0.7335, 0).
	/// </summary>
	void NapraviPolja(int sirina,int visina)
	{
		//instanciranje prefaba sa postavljanjem u pocetak koordinata 
		//polja su siroka 0.2445f
		float poz_x=-2.3182502f;
		float poz_y=-0.78925f;
		
		matricaObjekata = new Transform[sirina][];
		
		for(int i = 0; i <  sirina; ++i) 
		{
			matricaObjekata [i] = new Transform[visina];
		}
		
		
		for(int i=0;i<sirina;i++)
		{
			for(int j=0;j<visina;j++)
			{
				GameObject objektNapravljen = Instantiate (parceTablePrefab, new Vector3 (poz_x + i * 0.2445f , poz_y + j * 0.2445f, 0), Quaternion.identity) as GameObject;
				matricaObjekata[i][j]=objektNapravljen.transform;			// i onda cuscati u matricu polja kao instance  tabele
				objektNapravljen.transform.parent=drzacTable;
			}
		}
	}
	
	/// <summary>
	/// Shows the tile part for a cell code. Head, tail-end and eating-head codes and specials 72-77
	/// use color 10; body, corner and specials 78-81 use the cell's tail color; food 71 uses
	/// trenutnaBoja. Unlisted codes leave the tile unchanged.
	/// </summary>
	void PromeniPolje(int x,int y,int vrednost)
	{
		ParceTableExpert parce=matricaObjekata[x][y].GetComponent<ParceTableExpert>();
		int randomBoja=matricaBojenja[x][y];
		//stavljanje vidljivosti odredjenom parcetu
		//pasivne vrste polja=0
		if(vrednost==0)
		{
			parce.UkljuciDeo(TipParceta.PraznoPolje,10);
		}else if(vrednost==1)
		{
			parce.UkljuciDeo(TipParceta.GlavaDesno,10);
		}else if(vrednost==2)
		{
			parce.UkljuciDeo(TipParceta.GlavaLevo,10);
		}else if(vrednost==3)
		{
			parce.UkljuciDeo(TipParceta.GlavaGore,10);
		}else if(vrednost==4)
		{
			parce.UkljuciDeo(TipParceta.GlavaDole,10);
		}else if(vrednost==11)
		{
			parce.UkljuciDeo(TipParceta.RepDesno,10);
		}else if(vrednost==12)
		{
			parce.UkljuciDeo(TipParceta.RepLevo,10);
		}else if(vrednost==13)
		{
			parce.UkljuciDeo(TipParceta.RepGore,10);
		}else if(vrednost==14)
		{
			parce.UkljuciDeo(TipParceta.RepDole,10);
		}else if(vrednost==21)
		{
			parce.UkljuciDeo(TipParceta.NormalnoDesno,randomBoja);
		}else if(vrednost==22)
		{
			parce.UkljuciDeo(TipParceta.NormalnoLevo,randomBoja);
		}else if(vrednost==23)
		{
			parce.UkljuciDeo(TipParceta.NormalnoGore,randomBoja);
		}else if(vrednost==24)
		{
			parce.UkljuciDeo(TipParceta.NormalnoDole,randomBoja);
		}else if(vrednost==31)
		{
			parce.UkljuciDeo(TipParceta.Krivina1,randomBoja);
		}else if(vrednost==32)
		{
			parce.UkljuciDeo(TipParceta.Krivina2,randomBoja);
		}else if(vrednost==33)
		{
			parce.UkljuciDeo(TipParceta.Krivina3,randomBoja);
		}else if(vrednost==34)
		{
			parce.UkljuciDeo(TipParceta.Krivina4,randomBoja);
		}else if(vrednost==41)
		{
			parce.UkljuciDeo(TipParceta.PojedenoDesno,randomBoja);
		}else if(vrednost==42)
		{
			parce.UkljuciDeo(TipParceta.PojedenoLevo,randomBoja);
		}else if(vrednost==43)
		{
			parce.UkljuciDeo(TipParceta.PojedenoGore,randomBoja);
		}else if(vrednost==44)
		{
			parce.UkljuciDeo(TipParceta.PojedenoDole,randomBoja);
		}else if(vrednost==51)
		{
			parce.UkljuciDeo(TipParceta.PojedenoKrivina1,randomBoja);
		}else if(vrednost==52)
		{
			parce.UkljuciDeo(TipParceta.PojedenoKrivina2,randomBoja);
		}else if(vrednost==53)
		{
			parce.UkljuciDeo(TipParceta.PojedenoKrivina3,randomBoja);
		}else if(vrednost==54)
		{
			parce.UkljuciDeo(TipParceta.PojedenoKrivina4,randomBoja);
		}else if(vrednost==61)
		{
			parce.UkljuciDeo(TipParceta.GlavaPojedenoDesno,10);
		}else if(vrednost==62)
		{
			parce.UkljuciDeo(TipParceta.GlavaPojedenoLevo,10);
		}else if(vrednost==63)
		{
			parce.UkljuciDeo(TipParceta.GlavaPojedenoGore,10);
		}else if(vrednost==64)
		{
			parce.UkljuciDeo(TipParceta.GlavaPojedenoDole,10);
		}else if(vrednost==71)
		{
			parce.UkljuciDeo(TipParceta.Hrana,trenutnaBoja);
		}else if(vrednost==72)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec1Levo,10);
		}else if(vrednost==73)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec1Desno,10);
		}else if(vrednost==74)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec2Levo,10);
		}else if(vrednost==75)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec2Desno,10);
		}else if(vrednost==76)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec3Levo,10);
		}else if(vrednost==77)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec3Desno,10);
		}else if(vrednost==78)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec4Levo,randomBoja);
		}else if(vrednost==79)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec4Desno,randomBoja);
		}else if(vrednost==80)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec5Levo,randomBoja);
		}else if(vrednost==81)
		{
			parce.UkljuciDeo(TipParceta.HranaSpec5Desno,randomBoja);
		}
	}
	
	//iz statusne matrice
	int[] NadjiPraznoPolje()
	{
		int x = UnityEngine.Random.Range(0,sirinaMatrice);			//random hranu za prazno polje postavljamo 
		int y = UnityEngine.Random.Range(0,visinaMatrice);
		
		dubinaRekurzije++;
		if(dubinaRekurzije>40)
		{
			int[] prKrit=new int[2];
			prKrit[0]=-1;
			prKrit[1]=-1;
			return prKrit;
		}
		
		if(matricaPolja[x][y]==0)
		{
			int[] tacka=new int[2];
			tacka[0]=x;
			tacka[1]=y;
			return tacka;
		}else
		{
			
			return NadjiPraznoPolje();
		}
	}
	
	/// <summary>
	/// The speed-up happens even when no free cell is found; in that case no food is placed this
	/// time.
	/// </summary>
	void PostaviObicnuHranu()
	{

		if(brzinaZmije>0.12f)
		{
			brzinaZmije-=0.005f;
			pravaBrzina-=0.005f;
		}
		int[] praznoPoljeX=new int[2];
		dubinaRekurzije=0;
		praznoPoljeX=NadjiPraznoPolje();
		if(praznoPoljeX[0]!=-1)
		{
			trenutnaBoja=UnityEngine.Random.Range(0,10);
			matricaPolja[praznoPoljeX[0]][praznoPoljeX[1]]=71;
		}
	}
	
	/// <summary>
	/// Removes the special food from its cell if it is still there, clears the countdown display
	/// and hides the HUD icons.
	/// </summary>
	void UgasiSpecijalku()
	{
		if(trenutnaSpecijalkaX>-1 && specijalkaAktivna)
		{
			matricaPolja[trenutnaSpecijalkaX][trenutnaSpecijalkaY]=0;
		}

		brojKorakaSpecijalka=-1;				//postavlja se broj da se nece dohvatiti nula
		PostaviBrojZaSpecijalku(-1);
		trenutnaSpecijalkaX=-1;
		trenutnaSpecijalkaY=-1;
		specijalkaAktivna=false;
		kontrolaSpec.IskljuciSve();
	}
	
	/// <summary>
	/// Picks code 72 plus 0-4, so 72-76, and shows the HUD child with the same index; the 25-step
	/// countdown starts only if a free cell was found.
	/// </summary>
	void PostaviSpecijalnuHranu()
	{
		//ugasi-stara
		trenutnaSpecijalkaX=-1;
		trenutnaSpecijalkaY=-1;
		
		dubinaRekurzije=0;			//da se ne penje u nedogled brojac stavljamo na nulu
		int[] matricaGas;
		matricaGas=NadjiPraznoPolje();
		if(matricaGas[0]!=-1)
		{
			specijalkaAktivna=true;
			int nasumicanPreostala=UnityEngine.Random.Range(0,5);
			matricaPolja[matricaGas[0]][matricaGas[1]]=72+nasumicanPreostala;
			trenutnaSpecijalkaX=matricaGas[0];
			trenutnaSpecijalkaY=matricaGas[1];
			brojKorakaSpecijalka=25;
			PostaviBrojZaSpecijalku(brojKorakaSpecijalka);
			kontrolaSpec.UkljuciDete(nasumicanPreostala);
		}
	}
	
	/// <summary>
	/// Pads to two digits: 7 shows "07", 12 shows "12", -1 clears the text.
	/// </summary>
	void PostaviBrojZaSpecijalku(int spec)
	{
		
		if(spec==-1)				//-1 znaci da se prikaz brise
		{
			vremeSpec.text=String.Empty;
		}else if(spec<10)
		{
			vremeSpec.text="0"+spec.ToString();
		}else
		{
			vremeSpec.text=spec.ToString();
		}
	}
	
	void OsveziScore()
	{
		scoreText.text=trenutanScore.ToString();
	}
	
	/// <summary>
	/// Rebuilds the color grid from tail and bojeRepova by index, then redraws every tile from its
	/// code and updates the mirror grid.
	/// </summary>
	void OsveziSliku() {
		matricaBojenja = new int[sirinaMatrice][];
		for(int i = 0; i <  sirinaMatrice; ++i) 
		{
			matricaBojenja[i] = new int[visinaMatrice];
		}
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				matricaBojenja[i][j]=10;			//obelezen da nema random 
			}
		}
		for(int i=0;i<tail.Count;i++)
		{
			matricaBojenja[tail.ElementAt(i).x][tail.ElementAt(i).y]=bojeRepova.ElementAt(i);
		}
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				PromeniPolje(i,j,matricaPolja[i][j]);
				if(prethodnamatricaPolja[i][j]!=matricaPolja[i][j])
				{
					prethodnamatricaPolja[i][j]=matricaPolja[i][j];
				}
			}
		}
	}
	
	/// <summary>
	/// One scheduled step; Move stops it by name, so only the latest one scheduled survives.
	/// </summary>
	IEnumerator PozoviMove(float vreme)
	{
		yield return new WaitForSeconds(vreme);
		Move("korutina");
	}
	//ovde pocinje upravljanje
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
			{
			if(KomunikacijaZmija.Chartboost)
			{
				GameObject.Find("KomunikacijaZmija").SendMessage("SkloniChartboost");
			}else
			{
				
				if(krajIgre)
				{
					//onemoguciti pauza a zivot je 0
				}else if(KontrolaDijalogaZmija.DijalogPrikazan)
				{
					Debug.Log("prikazan je dijalog...preskoci");
				}else
				{
					StopCoroutine("Odbrojavanje");
					odbrojavanjeGame.SetActive(false);
					StopCoroutine("PozoviMove");
					mozeOdbrojavanje=true;
					GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliPauzaDijalog");
				}
			}
			//napraviti stop,ugasiti odbrojavanje i pozvati event method sa pauza coklik
		}
		
		// Only one arrow is read per frame, in the order right, down, left, up. A turn on the same
		// axis as the last step is ignored; because Move records the new direction at once,
		// holding a key gives a single immediate step.
		if(Input.GetKey(KeyCode.RightArrow))
		{
			if(prethodniSmerKretanja!=SmerKretanja.Levo && prethodniSmerKretanja!=SmerKretanja.Desno)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Desno;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("desno");
				}
			}
		}else if(Input.GetKey(KeyCode.DownArrow))
		{
			if(prethodniSmerKretanja!=SmerKretanja.Gore && prethodniSmerKretanja!=SmerKretanja.Dole){
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Dole;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("dole");
				}
			}
		}else if(Input.GetKey(KeyCode.LeftArrow))
		{
			if(prethodniSmerKretanja!=SmerKretanja.Desno && prethodniSmerKretanja!=SmerKretanja.Levo)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Levo;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("levo");
				}
			}
		}else if(Input.GetKey(KeyCode.UpArrow))
		{
			if(prethodniSmerKretanja!=SmerKretanja.Dole && prethodniSmerKretanja!=SmerKretanja.Gore)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Gore;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("gore");
				}
			}
		}
		
		// The first release starts the game: the explanation is hidden and the countdown begins.
		if(Input.GetMouseButtonUp(0) && !PoceoJeIgru)
		{
			PoceoJeIgru=true;
			objasnjenjePocetak.SetActive(false);
			gameplayPocetak.SetActive(true);
			StartCoroutine("Odbrojavanje");
		}
		
		
		// For each new touch: empty HUD space starts a swipe in swipe mode or turns toward the tap
		// in tap mode; otherwise the hit object name goes to KlikNa2DObjekat once the game has
		// started.
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				if(!krajIgre && PoceoJeIgru)			//da zabrani raycst ispod za zivot za bonus za novi zivot
				{
					rez2dKamera=RaycastFunct2DCamera(Input.GetTouch(i).position);	//ispalilo je na dirov
					if(rez2dKamera==String.Empty && svajpObjekat.activeInHierarchy)
					{
						pocetnaPozicijaMis=Input.mousePosition;
						poceoSvajp=true;
					}else if(rez2dKamera==String.Empty && randomObjekat.activeInHierarchy)
					{
						pocetnaPozicijaMis=Input.mousePosition;
						OdigrajRandom();
					}else if(poceoIgru)
					{
						KlikNa2DObjekat(rez2dKamera);
					}else
					{
						Debug.Log ("nije poceo igru");
					}
				}
			}
		}
		
		// A release ends the swipe; before the first countdown finishes any swipe is dropped.
		if(Input.GetMouseButtonUp(0) && !krajIgre)
		{
			if(!poceoIgru)
			{
				poceoSvajp=false;
			}else if(poceoSvajp)
			{
				poceoSvajp=false;
				ProveriSvajp(Input.mousePosition);
			}
		}
		
	}
	
	/// <summary>
	/// Converts the head's grid position to world space with its own offsets and compares it to the
	/// touch point: while moving sideways the snake turns up if the touch is above the head,
	/// otherwise down; while moving vertically it turns right if the touch is to the right.
	/// </summary>
	void OdigrajRandom()
	{
		//provera sa koje strane glave je dodir
		float offset=(-0.2345f*sirinaMatrice/2)+0.0577f+0.0577f;
		
		float beginakraj=(-0.2345f*visinaMatrice/2);
		float dovabice=1.8748f;
		
		float offsetii=beginakraj+dovabice;
		
		Vector3 tempPozicija=new Vector3(offset+(pozicijaGlaveX*0.2345f),offsetii+(pozicijaGlaveY*0.2344f),0);
		
		Vector3 sundjer=HudCamera.ScreenToWorldPoint(pocetnaPozicijaMis);
		
		if(smerKretanja==SmerKretanja.Desno || smerKretanja==SmerKretanja.Levo)
		{
			if(sundjer.y>tempPozicija.y)
			{
				smerKretanja=SmerKretanja.Gore;
			}else
			{
				smerKretanja=SmerKretanja.Dole;
			}
		}else if(smerKretanja==SmerKretanja.Gore || smerKretanja==SmerKretanja.Dole)
		{
			if(sundjer.x>tempPozicija.x)
			{
				smerKretanja=SmerKretanja.Desno;
			}else
			{
				smerKretanja=SmerKretanja.Levo;
			}
		}
		
		
		zabraniMove=true;
		StopCoroutine("PozoviMove");
		prethodnoKliknuo=true;
		if(!krajIgre)
		{
			zabraniMove=false;
			Move("desnoklik");
		}
	}
	
	
	//kada se pusti svajp odredjuje se novi smer kretanja
	void ProveriSvajp(Vector3 finalnaPozicijaMisa)
	{
		float razlikax=finalnaPozicijaMisa.x-pocetnaPozicijaMis.x;
		float razlikay=finalnaPozicijaMisa.y-pocetnaPozicijaMis.y;
		
		if(razlikax>=0 && razlikay>=0 )							//prvi kvadrant desno gore
		{
			if(razlikax>razlikay)
			{
				if(prethodniSmerKretanja!=SmerKretanja.Levo)
				{
					smerKretanja=SmerKretanja.Desno;
				}else if(prethodniSmerKretanja!=SmerKretanja.Dole)
				{
					smerKretanja=SmerKretanja.Gore;
				}
			}else
			{
				if(prethodniSmerKretanja!=SmerKretanja.Dole)
				{
					smerKretanja=SmerKretanja.Gore;
				}else if(prethodniSmerKretanja!=SmerKretanja.Levo)
				{
					smerKretanja=SmerKretanja.Desno;
				}
			}
		}else if(razlikax>=0 && razlikay<0)						//drugi kvadrant desno dole
		{
			if(razlikax>Mathf.Abs(razlikay))
			{
				if(prethodniSmerKretanja!=SmerKretanja.Levo)
				{
					smerKretanja=SmerKretanja.Desno;
				}else if(prethodniSmerKretanja!=SmerKretanja.Gore)
				{
					smerKretanja=SmerKretanja.Dole;
				}
			}else
			{
				if(prethodniSmerKretanja!=SmerKretanja.Gore)
				{
					smerKretanja=SmerKretanja.Dole;
				}else if(prethodniSmerKretanja!=SmerKretanja.Levo)
				{
					smerKretanja=SmerKretanja.Desno;
				}
			}
		}else if(razlikax<0 && razlikay>=0)						//treci kvadrant levo gore
		{
			if(Mathf.Abs(razlikax)>razlikay)
			{
				if(prethodniSmerKretanja!=SmerKretanja.Desno)
				{
					smerKretanja=SmerKretanja.Levo;
				}else if(prethodniSmerKretanja!=SmerKretanja.Dole)
				{
					smerKretanja=SmerKretanja.Gore;
				}
			}else
			{
				if(prethodniSmerKretanja!=SmerKretanja.Dole)
				{
					smerKretanja=SmerKretanja.Gore;
				}else if(prethodniSmerKretanja!=SmerKretanja.Desno)
				{
					smerKretanja=SmerKretanja.Levo;
				}
			}
		}else
		{
			//cetvrti kvadrant levo dole
			if(Mathf.Abs(razlikax)>Mathf.Abs(razlikay))
			{
				if(prethodniSmerKretanja!=SmerKretanja.Desno)
				{
					smerKretanja=SmerKretanja.Levo;
				}else if(prethodniSmerKretanja!=SmerKretanja.Gore)
				{
					smerKretanja=SmerKretanja.Dole;
				}
			}else
			{
				if(prethodniSmerKretanja!=SmerKretanja.Gore)
				{
					smerKretanja=SmerKretanja.Dole;
				}else if(prethodniSmerKretanja!=SmerKretanja.Desno)
				{
					smerKretanja=SmerKretanja.Levo;
				}
			}
		}
	}
	
	/// <summary>
	/// HUD arrow buttons behave like the arrow keys and add a vibration; the pause button plays a
	/// sound, stops the pending step and opens the pause dialog.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta)
	{
		if(imeObjekta=="Desno")
		{
			if(prethodniSmerKretanja!=SmerKretanja.Levo && prethodniSmerKretanja!=SmerKretanja.Desno)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Desno;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("desnoklik");
				}
				GameObject.Find("KomunikacijaZmija").SendMessage("Vibriraj");
			}
		}else if(imeObjekta=="Dole")
		{
			if(prethodniSmerKretanja!=SmerKretanja.Gore && prethodniSmerKretanja!=SmerKretanja.Dole){
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Dole;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("dole klik");
				}
				GameObject.Find("KomunikacijaZmija").SendMessage("Vibriraj");
			}
		}else if(imeObjekta=="Levo")
		{
			if(prethodniSmerKretanja!=SmerKretanja.Desno && prethodniSmerKretanja!=SmerKretanja.Levo)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Levo;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("levoklik");
				}
				GameObject.Find("KomunikacijaZmija").SendMessage("Vibriraj");
			}
		}else if(imeObjekta=="Gore")
		{
			if(prethodniSmerKretanja!=SmerKretanja.Dole && prethodniSmerKretanja!=SmerKretanja.Gore)
			{
				zabraniMove=true;
				StopCoroutine("PozoviMove");
				smerKretanja=SmerKretanja.Gore;
				prethodnoKliknuo=true;
				if(!krajIgre)
				{
					zabraniMove=false;
					Move("goreklik");
				}
				GameObject.Find("KomunikacijaZmija").SendMessage("Vibriraj");
			}
		}else if(imeObjekta=="PauzaDugme")
		{
			GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk",1);
			StopCoroutine("PozoviMove");
			GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliPauzaDijalog");
		}
	}
	
	/// <summary>
	/// Waits 1.3 s, takes the first step, which schedules the rest, then allows a later countdown
	/// and marks the game as started.
	/// </summary>
	IEnumerator Odbrojavanje()
	{
		zabraniMove=false;
		mozeOdbrojavanje=false;
		odbrojavanjeGame.SetActive(true);
		yield return new WaitForSeconds(1.3f);			//odbrojava se pa se krece
		Move("odbrojavanje");

		mozeOdbrojavanje=true;
		poceoIgru=true;
	}
	
	/// <summary>
	/// Ignored while a countdown is already running.
	/// </summary>
	public void NastaviIzPauze()
	{
		if(mozeOdbrojavanje)
		StartCoroutine("Odbrojavanje");
	}
	//ovde se proveravaju 2d objekti		//HudCamera
	private string RaycastFunct2DCamera(Vector3 tach) {
			
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 30f)) {
						return hit.transform.name;
					}
		
		return string.Empty;
	}
	
	/// <summary>
	/// Moves the head one cell, wrapping at the edges, writes head code 1-4, and adds 60 when the
	/// cell beyond the new head holds food. Example: moving right to (5,11) with food at (6,11)
	/// writes 61 at (5,11).
	/// </summary>
	void PodesiSledecePolje(int x,int y, SmerKretanja smer)
	{
		int vrsta=0;
		
		if(smer==SmerKretanja.Desno)			//desno
		{
			vrsta=1;
			x++;
			if(x>=sirinaMatrice)
				x=0;		//ovde se krece na drugu stranu
		}else if(smer==SmerKretanja.Levo)
		{
			vrsta=2;
			x--;
			if(x==-1)
			{
				x=sirinaMatrice-1;
			}
		}else if(smer==SmerKretanja.Gore)
		{
			vrsta=3;
			y++;
			if(y>=visinaMatrice)
			{
				y=0;
			}
		}else if(smer==SmerKretanja.Dole)			//dole
		{
			vrsta=4;
			y--;
			if(y==-1)
			{
				y=visinaMatrice-1;
			}
		}
		
		
		if(ProveriSledecePolje(x,y,smer)>70)			//da li da jede to
		{
			vrsta=vrsta+60;
		}
		
		matricaPolja[x][y]=vrsta;
		pozicijaGlaveX=x;
		pozicijaGlaveY=y;
	}
	
	/// <summary>
	/// Returns the code of the neighbour in the given direction, using the same wrap rules as
	/// PodesiSledecePolje; the two must stay in step.
	/// </summary>
	int ProveriSledecePolje(int x,int y, SmerKretanja smer)
	{
		if(smer==SmerKretanja.Desno)			//desno
		{
			x++;
			if(x>=sirinaMatrice)
				x=0;		//ovde se krece na drugu stranu
		}else if(smer==SmerKretanja.Levo)
		{
			x--;
			if(x==-1)
			{
				x=sirinaMatrice-1;
			}
		}else if(smer==SmerKretanja.Gore)
		{
			y++;
			if(y>=visinaMatrice)
			{
				y=0;
			}
		}else if(smer==SmerKretanja.Dole)			//dole
		{
			y--;
			if(y==-1)
			{
				y=visinaMatrice-1;
			}
		}
		return matricaPolja[x][y];
	}
	
	//ovo se salje kad se glava pomeri za njenu staru lokaciju da se pomeri u vrstu iako obican
	void PodesiPoljeIzaGlave(int x,int y)							//ovde pristizu i pojedenji
	{
		int vrsta=0;
		//VRSTE
		/*0-pasivno
		1 glava ka DEsno
		2 glava ka Levo
		3	glava ka GOre
		4 glava ka Dole
		21 Normalna ka Desno
		22 Normalna ka Levo
		23 Normalno ka Gore
		24 Normalno ka Dole
		31 Kriviva od Desno ka Gore
		33 Kriviva od Levo ka Gore
		32 Krivina od Desno ka dole
		34 Krivina od Levo ka Dole
		*/
		int pojedenoBolji=0;			//dodaj za jedenje da se primenjuje na pravila
		if(pojeoUPrethodnomKoraku)				//dodaje se 20 jer je ovo deo nakon pojedenog
		{
			pojedenoBolji=20;
		}
		
		
		if(smerKretanja==prethodniSmerKretanja)
		{
			if(smerKretanja==SmerKretanja.Desno)
			{
				matricaPolja[x][y]=21;
			}else if(smerKretanja==SmerKretanja.Levo)
			{
				matricaPolja[x][y]=22;
			}else if(smerKretanja==SmerKretanja.Gore)
			{
				matricaPolja[x][y]=23;
			}else if(smerKretanja==SmerKretanja.Dole)
			{
				matricaPolja[x][y]=24;
			}
		}else
		{
			//ovde se ide sa krivinama	31 do 34
			//DESNO-GORE		31				1 do 2 desno i prethodni posle gore
			//LEVO-GORE		33				do gore i posle levo
			//DESNO-DOLE		32				desno pa dole
			//LEVO-DOLE		34				levo pa dole
			if(smerKretanja==SmerKretanja.Desno)
			{
				if(prethodniSmerKretanja==SmerKretanja.Gore)
				{
					matricaPolja[x][y]=31;
				}else if(prethodniSmerKretanja==SmerKretanja.Dole)
				{
					matricaPolja[x][y]=32;
				}
			}else if(smerKretanja==SmerKretanja.Levo)
			{
				if(prethodniSmerKretanja==SmerKretanja.Gore)
				{
					matricaPolja[x][y]=33;
				}else if(prethodniSmerKretanja==SmerKretanja.Dole)
				{
					matricaPolja[x][y]=34;
				}
			}else if(smerKretanja==SmerKretanja.Gore)
			{
				if(prethodniSmerKretanja==SmerKretanja.Desno)
				{
					matricaPolja[x][y]=34;
				}else if(prethodniSmerKretanja==SmerKretanja.Levo)
				{
					matricaPolja[x][y]=32;
				}
			}else if(smerKretanja==SmerKretanja.Dole)
			{
				if(prethodniSmerKretanja==SmerKretanja.Desno)
				{
					matricaPolja[x][y]=33;
				}else if(prethodniSmerKretanja==SmerKretanja.Levo)
				{
					matricaPolja[x][y]=31;
				}
			}
		}
		
		matricaPolja[x][y]=matricaPolja[x][y]+pojedenoBolji;
	}
	
	
	/// <summary>
	/// Drops the tail end, clears its cell, and turns the next cell into the new tail end; it needs
	/// at least two tail entries. Straight and eaten cells keep their last digit: 22 or 42 becomes
	/// 12.
	/// </summary>
	void PomeriRep()
	{
		//dobavljamo poslednjeg u tail listi
		poljeMatrice poslednjiPrvi=tail.Last();
		poljeMatrice prebPoslednja=tail.ElementAt(tail.Count-2);
		
		int vrstaPoslednji=matricaPolja[poslednjiPrvi.x][poslednjiPrvi.y];
		matricaPolja[poslednjiPrvi.x][poslednjiPrvi.y]=0;		//ukloni rep
		
		int vrstaPrethodni=matricaPolja[prebPoslednja.x][prebPoslednja.y];
		
		// A corner's new tail-end code depends on the code of the tail end just removed.
		if(vrstaPrethodni==31 | vrstaPrethodni==51)
		{
			if(vrstaPoslednji==12)
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=14;
			}else
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=11;	
			}
		}else if(vrstaPrethodni==32 | vrstaPrethodni==52)
		{
			if(vrstaPoslednji==12)
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=13;
			}else
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=11;	
			}
		}else if(vrstaPrethodni==33 | vrstaPrethodni==53)
		{
			if(vrstaPoslednji==11)
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=14;
			}else
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=12;
			}
		}else if(vrstaPrethodni==34 | vrstaPrethodni==54)
		{
			if(vrstaPoslednji==11)
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=13;
			}else
			{
				matricaPolja[prebPoslednja.x][prebPoslednja.y]=12;
			}
		}else
		{
			//inace ide u ponavljanju vrste
			//ovo ide i za pojedene
			int trebaVrste=vrstaPrethodni%10;
			matricaPolja[prebPoslednja.x][prebPoslednja.y]=trebaVrste+10;
		}
		
		tail.RemoveAt(tail.Count-1);					//a ovde ide izbacivanje poslednjeg u rep
		
		// Same-order copy of the shortened tail, stored as this step's history entry.
		List<poljeMatrice> tempRep=new List<poljeMatrice>();
		
		for(int i=0;i<tail.Count;i++)
		{
			tempRep.Insert(0,tail.ElementAt(tail.Count-1-i));
		}
		
		sviRepovi.Insert(0,tempRep);
		if(sviRepovi.Count>1 && sviRepovi.ElementAt(0)==sviRepovi.ElementAt(1) && sviRepovi.Count>20)
		{
			sviRepovi.RemoveAt(sviRepovi.Count-1);			//ova provera za ciste repove
		}
		
	}
	
	/// <summary>
	/// Stores coins, score and length in KomunikacijaZmija, plays the game-over feedback, and shows
	/// the revive screen on the first death when a video is available, otherwise the end screen.
	/// </summary>
	void Poginuo()
	{
		KomunikacijaZmija.brojKoina=brojKoina;
		KomunikacijaZmija.trenutanSkor=trenutanScore;
		KomunikacijaZmija.trenutnaDuzina=trenutnaDuzina;
		GameObject.Find("KomunikacijaZmija").SendMessage("VibrirajGameOver");
		GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk",2);
		if(ConstSet.hasVideo && !poginuoJednom)			//nudi se ozivljavanje samo jednom
		{
			poginuoJednom=true;
			GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliReviveEkran");
		}else
		{
			GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("UpaliKrajEkran");
		}
	}
	
	/// <summary>
	/// Ends a timed speed effect by restoring the base delay.
	/// </summary>
	void VratiBrzinu()
	{
		brzinaZmije=pravaBrzina;
	}
	
	/// <summary>
	/// One snake step; the string argument is not read.
	/// </summary>
	void Move (string lok) {
			if(!zabraniMove)
			{
				//pocetak	
				StopCoroutine("PozoviMove");
				bool pojeoISada=false;
				
				int temppoljex=pozicijaGlaveX;			//ovde da bi se znalo gde je sledeci rep
				int temppoljey=pozicijaGlaveY;
				int polje=ProveriSledecePolje(pozicijaGlaveX,pozicijaGlaveY,smerKretanja);
				// An empty cell or the tail end counts as free, since the tail moves away this
				// step, except right after eating.
				if(polje==0 || (polje>10  && polje <20 && !pojeoUPrethodnomKoraku))				//a ovde ide jedenje repa kad je 
				{
					naSamrti=false;
					poljeMatrice temppoljeMatrice=new poljeMatrice();
					temppoljeMatrice.x=temppoljex;
					temppoljeMatrice.y=temppoljey;
					// The old head joins the tail before PomeriRep so the tail keeps its length;
					// PomeriRep clears the old tail-end cell before the new head is written, so a
					// head entering that cell is not erased.
					tail.Insert(0,temppoljeMatrice);
					
					brojkaHrane--;
					if(brojkaHrane<0)
					{
						PomeriRep();
					}else
					{
						bojeRepova.Insert(0,trenutnaBoja);
						sviRepovi.Insert(0,new List<poljeMatrice>(tail));	// a growing step keeps its tail too, as a moving step does
					}
					
					// Head first, then the cell behind it, while prethodniSmerKretanja still holds
					// the last direction.
					PodesiSledecePolje(pozicijaGlaveX,pozicijaGlaveY,smerKretanja);
					PodesiPoljeIzaGlave(temppoljex,temppoljey);
					
					// The special food lasts 25 successful steps; collisions and eating do not
					// count.
					if(specijalkaAktivna)
					{
						brojKorakaSpecijalka--;
						PostaviBrojZaSpecijalku(brojKorakaSpecijalka);
						Debug.Log("ostalo: "+brojKorakaSpecijalka);
						if(brojKorakaSpecijalka==0)
						{
							UgasiSpecijalku();
						}
					}
					
				}else if(polje<71)			//sudar
				{
					if(naSamrti){
						krajIgre=true;
						Poginuo();
						
						
						//poziva se screen zivot 0 sa kopkama da se ukljuci odmah odavde
					}else
					{
						naSamrti=true;
						List<poljeMatrice> tempRep=new List<poljeMatrice>();
						for(int i=0;i<tail.Count;i++)
						{
							tempRep.Insert(0,tail.ElementAt(tail.Count-1-i));
						}
						sviRepovi.Insert(0,tempRep);
					}
				}else if(polje<90)		//jedenje
				{
					naSamrti=false;
					trenutnaDuzina++;				//naraste se
					PodesiSledecePolje(pozicijaGlaveX,pozicijaGlaveY,smerKretanja);
					brojSvihPojedenih++;
					if(polje!=71)				//specijalke
					{
						brojKoina+=2;
						trenutanbrojCoina.text=brojKoina.ToString();
						Debug.Log("ovde dodaj 2 coin");
						trenutanScore+=30;
						if(polje==72)
						{
							brzinaZmije-=0.04f;
							Invoke("VratiBrzinu",4);
						}else if(polje==73)
						{
							brzinaZmije+=0.04f;
							Invoke("VratiBrzinu",4);
						}else if(polje==74)
						{
							brojkaHrane=3;
						}else if(polje==75)
						{
							//nasumicna specijalka
							int rnadom=UnityEngine.Random.Range(72,76);
							if(rnadom==72)
							{
								brzinaZmije-=0.04f;
								Invoke("VratiBrzinu",4);
							}else if(rnadom==73)
							{
								brzinaZmije+=0.04f;
								Invoke("VratiBrzinu",4);
							}else if(rnadom==74)
							{
								brojkaHrane=3;
							}else if(rnadom==75)
							{
								PomeriRep();
								PomeriRep();
								PomeriRep();
								sviRepovi.RemoveRange(0,3);	// one tail a step: drop the three the shortening kept
								trenutnaDuzina-=3;
							}
						}else if(polje==76)
						{
							PomeriRep();
							PomeriRep();
							PomeriRep();
							sviRepovi.RemoveRange(0,3);	// one tail a step: drop the three the shortening kept
							trenutnaDuzina-=3;
						}
						
						// Clearing the flag before UgasiSpecijalku keeps it from zeroing the cell
						// the head now holds.
						specijalkaAktivna=false;
						brojKorakaSpecijalka=0;
						UgasiSpecijalku();
						
						GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk",4);
					}else
					{
						brojKoina++;
						trenutanbrojCoina.text=brojKoina.ToString();
						Debug.Log("ovde dodaj 1 coin");
						trenutanScore+=5;
						GameObject.Find("ZvuciSveZmija").SendMessage("PustiZvuk",5);
					}
					
					OsveziScore();
					PodesiPoljeIzaGlave(temppoljex,temppoljey);
				
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=temppoljex;
					temppolje.y=temppoljey;
					
					// The old head becomes the newest tail entry, colored like the food just
					// eaten.
					tail.Insert(0,temppolje);	//da se ubaci novi rep
					bojeRepova.Insert(0,trenutnaBoja);
					
					List<poljeMatrice> tempRep=new List<poljeMatrice>();
					for(int i=0;i<tail.Count;i++)
					{
						tempRep.Insert(0,tail.ElementAt(tail.Count-1-i));
					}
					sviRepovi.Insert(0,tempRep);
					
					pojeoISada=true;
					
					// The special food is placed before the ordinary food, so the second search
					// sees its cell as taken.
					if(polje==71)
					{
						brojPojedenih++;
						if(brojPojedenih%5==0 && brojPojedenih<300)
						{
							PostaviSpecijalnuHranu();
							PostaviObicnuHranu();
						}else
						{
							PostaviObicnuHranu();
						}
					}
					
				}
				
				// After a collision the direction is not recorded, so the next turn is still
				// checked against the last real step.
				if(!naSamrti)
					prethodniSmerKretanja=smerKretanja;
				pojeoUPrethodnomKoraku=pojeoISada;
				OsveziSliku();
				// A fresh copy of the grid per step, so later steps do not change stored
				// snapshots.
				if(!krajIgre)
				{
					//za dodati matricu prethodnu u listu da se moze vratiti hod
					int[][] tempstanje=new int[sirinaMatrice][];
					for(int i = 0; i <  sirinaMatrice; ++i) 
					{
						tempstanje [i] = new int[visinaMatrice];
					}
					for(int i=0;i<sirinaMatrice;i++)
					{
						for(int j=0;j<visinaMatrice;j++)
						{
							tempstanje[i][j]=matricaPolja[i][j];
						}
					}
					
					matriceStanja.Insert(0,tempstanje);			//na ubaciti sledecu matricu
					if(matriceStanja.Count>20)
					{
						matriceStanja.RemoveAt(matriceStanja.Count-1);
					}
					
					
					
					
					// Delay for the next step: 0.3 s after a first collision, the normal delay
					// plus 0.06 s after a player turn, otherwise the normal delay.
					if(naSamrti)
					{
						StartCoroutine("PozoviMove",0.3f);
					}else if(prethodnoKliknuo)
					{
						StartCoroutine("PozoviMove",brzinaZmije+0.06f);
					}else
					{
						StartCoroutine("PozoviMove",brzinaZmije);
					}
					
					prethodnoKliknuo=false;
				}
	
		}
	}
	
	/// <summary>
	/// Starts the rewind used for reviving.
	/// </summary>
	public void VratiZmiju()
	{
		StartCoroutine("VracanjeZmije");
	}
	
	/// <summary>
	/// Replays stored grids from newest to oldest, 0.05 s apart, each with the tail stored at the
	/// same index, so sviRepovi needs at least as many entries as matriceStanja. If no ordinary
	/// food is left it places some, then resumes.
	/// </summary>
	IEnumerator VracanjeZmije(){
		
		
		
		//list -osam matrica i repova
		Debug.Log ("vraca zmiju matrice "+matriceStanja.Count+" a repovi "+sviRepovi.Count);
		for(int i=0;i<matriceStanja.Count;i++)
		{
			
			yield return new WaitForSeconds(0.05f);
			// The stored array becomes the live grid directly; later steps write into it.
			matricaPolja=matriceStanja.ElementAt(i);
			tail.RemoveRange(0,tail.Count);
			List<poljeMatrice> tempRep=new List<poljeMatrice>();
			tempRep=sviRepovi.ElementAt(i);
			for(int j=0;j<tempRep.Count;j++)
			{
				tail.Insert(0,tempRep.ElementAt(tempRep.Count-1-j));
			}
			OsveziSliku();
			//bez brisanja iz matriceStanja da se zavrti
		}
		
		//proveriti da li ima hrane
		bool nasaoHranu=false;
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				if(matricaPolja[i][j]==71)
				{
					nasaoHranu=true;
				}
			}
		}
		if(!nasaoHranu)
		{
			PostaviObicnuHranu();
		}
		
		yield return new WaitForSeconds(0.3f);
			
		Ozivi();
	}
	
	/// <summary>
	/// Finds the head by scanning for codes 1-5 or 61-65 and takes the direction from codes 1-4 or
	/// 61-64; if several cells match, the last one scanned wins.
	/// </summary>
	void Ozivi(){
		for(int i=0;i<sirinaMatrice;i++)					//nalazimo glavu
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				if(matricaPolja[i][j]>0 && matricaPolja[i][j]<6)
				{
					pozicijaGlaveX=i;
					pozicijaGlaveY=j;
					
					if(matricaPolja[i][j]==1){			//desno vrsta 1
						smerKretanja=SmerKretanja.Desno;
					}else if(matricaPolja[i][j]==2)
					{
						smerKretanja=SmerKretanja.Levo;
					}else if(matricaPolja[i][j]==3)
					{
						smerKretanja=SmerKretanja.Gore;
					}else if(matricaPolja[i][j]==4)
					{
						smerKretanja=SmerKretanja.Dole;
					}
				}else if(matricaPolja[i][j]>60 && matricaPolja[i][j]<66)
				{
					pozicijaGlaveX=i;
					pozicijaGlaveY=j;
					
					if(matricaPolja[i][j]==61){			//desno vrsta 61
						smerKretanja=SmerKretanja.Desno;
					}else if(matricaPolja[i][j]==62)
					{
						smerKretanja=SmerKretanja.Levo;
					}else if(matricaPolja[i][j]==63)
					{
						smerKretanja=SmerKretanja.Gore;
					}else if(matricaPolja[i][j]==64)
					{
						smerKretanja=SmerKretanja.Dole;
					}
				}
			}
		}
		 
		prethodniSmerKretanja=smerKretanja;						//izjednacimo trenutni(treba da bude poslednji) sa prethodnim
		
		tail.RemoveRange(0,tail.Count);
		
		List<poljeMatrice> tempRepOzivi=new List<poljeMatrice>();
		// Takes the tail stored at the index of the last grid shown, so tail and grid match.
		tempRepOzivi=sviRepovi.ElementAt(matriceStanja.Count-1);	//sve repove
		for(int i=0;i<tempRepOzivi.Count;i++)
		{
			tail.Insert(0,tempRepOzivi.ElementAt(tempRepOzivi.Count-1-i));
		}
		
		// Both histories are emptied after the revive; new steps refill them from index 0.
		sviRepovi.RemoveRange(0, sviRepovi.Count);				//ovde je potrebno da se obrise
		matriceStanja.RemoveRange(0,matriceStanja.Count);
		
		
		krajIgre=false;
		naSamrti=false;
		
		pojeoUPrethodnomKoraku=false;
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				prethodnamatricaPolja[i][j]=-1;
			}
		}
		UgasiSpecijalku();
		
		if(mozeOdbrojavanje){
		StartCoroutine("Odbrojavanje");
		}
	}
	
	/// <summary>
	/// Clears the visited flags, then rebuilds tail entries by searching outward from the head.
	/// </summary>
	void NadjiRep()
	{
		
		for(int i=0;i<sirinaMatrice;i++)
		{
			for(int j=0;j<visinaMatrice;j++)
			{
				obidjeniMatrica[i][j]=false;
			}
		}
		PronadjiJedanDeo(pozicijaGlaveX,pozicijaGlaveY);
	}
	
	
	//da li moze da ide levo-desno gore dole i da nadje celu putanju koja se spaja
	bool ProveriDaLiPostojiPolje(int x,int y,int smer)
	{
		if(x==0 && smer ==2) 
			return false;
		
		if(x==sirinaMatrice-1 && smer ==1)
			return false;
		
		if(y==0 && smer==4)
			return false;
		
		if(y==visinaMatrice-1 && smer ==3)
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Depth-first search from (x,y) over body and corner codes 21-59, putting each reached cell at
	/// the front of tail; tail-end cells 11-19 are added without going further, and any other
	/// neighbour is marked visited. The result is always false.
	/// </summary>
	bool PronadjiJedanDeo(int x,int y)
	{
		
		if(!obidjeniMatrica[x][y])
		{
			obidjeniMatrica[x][y]=true;
			//desno
			if(ProveriDaLiPostojiPolje(x+1,y,1))
			{
				if(matricaPolja[x+1][y]>10 && matricaPolja[x+1][y]<20){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x+1;
					temppolje.y=y;
					
					tail.Insert(0,temppolje);
				}else if(matricaPolja[x+1][y]>20 && matricaPolja[x+1][y]<60){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x+1;
					temppolje.y=y;
					
					tail.Insert(0,temppolje);
					PronadjiJedanDeo(x+1,y);
				}else{
					obidjeniMatrica[x+1][y]=true;
				}
			}
			//levo
			if(ProveriDaLiPostojiPolje(x-1,y,2))
			{
				if(matricaPolja[x-1][y]>10 && matricaPolja[x-1][y]<20){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x-1;
					temppolje.y=y;
					
					tail.Insert(0,temppolje);
				}else if(matricaPolja[x-1][y]>20 && matricaPolja[x-1][y]<60){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x-1;
					temppolje.y=y;
					
					tail.Insert(0,temppolje);
					PronadjiJedanDeo(x-1,y);
				}else{
					obidjeniMatrica[x-1][y]=true;
				}
			}
			//gore
			if(ProveriDaLiPostojiPolje(x,y+1,3))
			{
				if(matricaPolja[x][y+1]>10 && matricaPolja[x][y+1]<20){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x;
					temppolje.y=y+1;
					
					tail.Insert(0,temppolje);
				}else if(matricaPolja[x][y+1]>20 && matricaPolja[x][y+1]<60){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x;
					temppolje.y=y+1;
					
					tail.Insert(0,temppolje);
					PronadjiJedanDeo(x,y+1);
				}else{
					obidjeniMatrica[x][y+1]=true;
				}
			}
			//dole
			if(ProveriDaLiPostojiPolje(x,y-1,4))
			{
				if(matricaPolja[x][y-1]>10 && matricaPolja[x][y-1]<20){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x;
					temppolje.y=y-1;
					
					tail.Insert(0,temppolje);
				}else if(matricaPolja[x][y-1]>20 && matricaPolja[x][y-1]<60){
					poljeMatrice temppolje=new poljeMatrice();
					temppolje.x=x;
					temppolje.y=y-1;
					
					tail.Insert(0,temppolje);
					PronadjiJedanDeo(x,y-1);
				}else{
					obidjeniMatrica[x][y-1]=true;
				}
			}
		}
		return false;
	}
}
