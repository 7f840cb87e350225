/*
 * Lives on the GameObject "GooglePlay" for the whole run and is the game's link to the Google Play
 * Games services through Unity's Social API: it signs the player in at Start, publishes mini-game
 * scores to each game's leaderboard, reports achievement unlocks and progress and shows the
 * leaderboard and achievement screens. It also takes two messages from the save system: AutoSave
 * saves the game, and Restartuj reloads the main scene after a saved game was loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GPlayScript : MonoBehaviour {

	// One leaderboard per mini game, by the index that Comunication.ScoreZa* and the game-over
	// screens pass: 0 Smash, 1 Flappy, 2 Spikes, 3 Snakes, 4 WatchOut, 5 Jump, 6 Majmune.
	string[] leaderboardi = new string[]{
		GoogleKonstante.leaderboard_jelly_smash,
		GoogleKonstante.leaderboard_flappy_tooth,
		GoogleKonstante.leaderboard_tooth_vs_spikes,
		GoogleKonstante.leaderboard_snake_game,
		GoogleKonstante.leaderboard_tooth_vs_rooth,
		GoogleKonstante.leaderboard_jumping_tooth,
		GoogleKonstante.leaderboard_banana_mania
	};

	void Start () {
		DontDestroyOnLoad(gameObject);
		Social.localUser.Authenticate(Ulogovan);
	}

	void Ulogovan(bool uspeh){
		Debug.Log("GooglePlay prijava: " + uspeh);
	}

	// The game keeps no achievement ids, so achievement i is reported as "achievement_" + i.
	string IdAchievementa(int redBrojAch){
		return "achievement_" + redBrojAch;
	}

	public void PublishScore(int game, int score){
		if(game < 0 || game >= leaderboardi.Length){
			return;
		}
		Social.ReportScore(score, leaderboardi[game], uspeh => Debug.Log("Skor " + score + " poslat: " + uspeh));
	}

	/// <summary>
	/// The Social API opens the screen of all leaderboards; the index only names the game's board in the log.
	/// </summary>
	public void ShowLeaderBoard(int game){
		if(game >= 0 && game < leaderboardi.Length){
			Debug.Log("Leaderboard: " + leaderboardi[game]);
		}
		if(Social.localUser.authenticated){
			Social.ShowLeaderboardUI();
		}else{
			Social.localUser.Authenticate(uspeh => { if(uspeh) Social.ShowLeaderboardUI(); });
		}
	}

	void PrikaziAchivmente(){
		if(Social.localUser.authenticated){
			Social.ShowAchievementsUI();
		}else{
			Social.localUser.Authenticate(uspeh => { if(uspeh) Social.ShowAchievementsUI(); });
		}
	}

	public void OtkljucajAch(int redBrojAch){
		Social.ReportProgress(IdAchievementa(redBrojAch), 100.0, uspeh => Debug.Log("Achievement " + redBrojAch + " otkljucan: " + uspeh));
	}

	/// <summary>
	/// AchCounter has added kolicina steps to the achievement: reports how far it is, in percent, from
	/// AchCounter's running total and the steps it needs (brojkeZaAchievemente). An index past the end of
	/// those has no known count and its progress is not reported.
	/// </summary>
	public void PodesiProgress(int redBrojAch, int kolicina){
		AchCounter brojac = GameObject.Find("AchievementsCounter").GetComponent<AchCounter>();
		if(redBrojAch >= brojac.brojkeZaAchievemente.Length){
			Debug.Log("Nema broja koraka za achievement " + redBrojAch);
			return;
		}
		double procenat = System.Math.Min(100.0, brojac.progresiAchievementa[redBrojAch] * 100.0 / brojac.brojkeZaAchievemente[redBrojAch]);
		Social.ReportProgress(IdAchievementa(redBrojAch), procenat, null);
	}

	// Sent by LevelController after a level-up.
	void AutoSave(){
		if(SaveGame.control != null){
			SaveGame.control.Save();
		}
	}

	// Sent by SaveGame.Load once the loaded game is in PlayerPrefs: the main scene is reloaded so the
	// restored state shows.
	void Restartuj(){
		SceneManager.LoadScene(1);
	}
}
