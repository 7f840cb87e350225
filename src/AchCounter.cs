/*
 * Keeps per-achievement progress counts that survive scene loads, adds increments for game events,
 * and forwards each increment or unlock to gPlay when it is assigned. Counts are loaded from
 * PlayerPrefs at Start and written back on disable, so progress made between those points lives
 * only in memory.
 */
using UnityEngine;

public class AchCounter : MonoBehaviour {

	int brojWatchOut;
	int brojJump;
	int brojSpikes;
	int brojSnake;
	int brojCatchFood;

	public GPlayScript gPlay;

	public int[] progresiAchievementa = new int[50];
	public int[] brojkeZaAchievemente = new int[]{100,100,100,100,100,50,50,10,10,20,20,20,20,20,20,20,1,10,20,30,40,50,1,1,10,20,1,30,50,20,30,1,40,1,100,50,100,150,200,250};

	void Start () {
		// Keeps this counter alive across scene changes so one instance accumulates all progress.
		DontDestroyOnLoad(gameObject);
		progresiAchievementa = PlayerPrefsX.GetIntArray("progresiAchievementa",0, 50);
		brojWatchOut = PlayerPrefs.GetInt("brojWatchOut",0);
		brojJump = PlayerPrefs.GetInt("brojJump",0);
		brojSpikes = PlayerPrefs.GetInt("brojSpikes",0);
		brojSnake = PlayerPrefs.GetInt("brojSnake",0);
		brojCatchFood = PlayerPrefs.GetInt("brojCatchFood",0);
		}
	void OnDisable(){
		PlayerPrefsX.SetIntArray("progresiAchievementa",progresiAchievementa);
	}
	public void PovecajProgres(int redBrojAch, int kolicina){
		// redBrojAch must be a valid index into the loaded array; the local count grows even when
		// gPlay is null, and gPlay receives the increment, not the running total.
		progresiAchievementa[redBrojAch] += kolicina;
		if(gPlay!=null){
			gPlay.PodesiProgress(redBrojAch,kolicina);
		}
	}
	public void PovecajAchZa1(int redBrojAch){
		PovecajProgres(redBrojAch,1);
	}
	/// <summary>
	/// One potion counts toward five achievements at once, 17 through 21.
	/// </summary>
	public void PopioEnergyPotion(){
		PovecajAchZa1(17);
		PovecajAchZa1(18);
		PovecajAchZa1(19);
		PovecajAchZa1(20);
		PovecajAchZa1(21);
	}

	public void PopioHealthPotion(){
	}

	public void PopioHungryPotion(){
		PovecajAchZa1(24); //nunu feeder
		PovecajAchZa1(25);
		PovecajAchZa1(27); //sushi feeder
		PovecajAchZa1(28);
	}

	public void OkupaoZecicu(){
		PovecajAchZa1(29);
		PovecajAchZa1(30);
		PovecajAchZa1(32);
	}
	public void SviraoKlavir(){
		PovecajAchZa1(41);
		PovecajAchZa1(42);
		PovecajAchZa1(43);
		PovecajAchZa1(44);
	}
	public void OtisaoKodZubara(){
		PovecajAchZa1(34);
	}
	public void StavioGaDaSpava(){
		PovecajAchZa1(35);
		PovecajAchZa1(36);
		PovecajAchZa1(37);
		PovecajAchZa1(38);
		PovecajAchZa1(39);
	}
	/// <summary>
	/// Age-stage unlocks go straight to gPlay and leave the local progress array untouched; with no
	/// gPlay they do nothing.
	/// </summary>
	public void ToddlerAch(){
		int redAch = 16;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}
	}
	public void KidAch(){
		int redAch = 22;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}
	}
	public void TeenAch(){
		int redAch = 23;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}
	}
	public void StudentAch(){
		int redAch = 26;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}
	}
	public void AdultAch(){
		int redAch = 31;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}
	}
	public void BackToBabyAch(){
		int redAch = 33;
		if(gPlay!=null){
			gPlay.OtkljucajAch(redAch);
		}

	}
	/// <summary>
	/// Minigame counters use the first slots, 0 through 6, one per game.
	/// </summary>
	public void PovecajFlappy(){
		PovecajProgres(0,1);
	}
	public void PovecajIksOks(){
		PovecajProgres(1,1);
	}
	public void PovecajWatchOut(){
		PovecajProgres(2,1);
	}
	public void PovecajJump(){
		PovecajProgres(3,1);
	}
	public void PovecajSpikes(){
		PovecajProgres(4,1);
	}
	public void PovecajSnake(){
		PovecajProgres(5,1);
	}
	public void PovecajBanana(){
		PovecajProgres(6,1);
	}
}
