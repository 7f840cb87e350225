/*
 * Runs once when a mini game's game-over screen starts: it records the finish, sends analytics
 * events, increments the achievement counter for that game and, on every second game over,
 * requests an ad. After that, Update handles Escape and the leaderboard, restart and quit buttons.
 * A button fires only when the same collider is under the pointer on both press and release.
 * Outside work goes through SendMessage to scene objects found by name, and each call is skipped
 * when its object is absent.
 */
using UnityEngine;
using System.Collections;

public class KrajIgrice : MonoBehaviour {

    public AudioSource KlikZvuk;
    public int KojaIgrica;

    /// <summary>
    /// Static, so it keeps counting across scene reloads; it starts at 1, so the first game over
    /// makes it 2 (even) and ads follow the 1st, 3rd and 5th game overs.
    /// </summary>
    public static int BrojSmrti = 1;
    public string reklameParametar;

    public GameObject loader;

    string rez = string.Empty;
    string pom = string.Empty;

	// Use this for initialization
	void Start () {

        ConstSet.finishedMiniGame = true;
        ConstSet.miniGamesCounter = ConstSet.miniGamesCounter + 1;

        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("LogujFBDogadjaj", reklameParametar);
        }
        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", reklameParametar);
        }

        if (GameObject.Find("AchievementsCounter") != null)
        {
            AchCounter acc = GameObject.Find("AchievementsCounter").GetComponent<AchCounter>();

            // KojaIgrica selects the counter (1 to 5), and any other value increments nothing.
            switch (KojaIgrica)
            {
                case 1:
                    acc.PovecajFlappy();
                    break;
                case 2:
                    acc.PovecajSpikes();
                    break;
                case 3:
                    acc.PovecajSnake();
                    break;
                case 4:
                    acc.PovecajWatchOut();
                    break;
                case 5:
                    acc.PovecajJump();
                    break;
            }
        }

        BrojSmrti++;
        if (BrojSmrti % 2 == 0)
        {
            StartCoroutine("PustiReklame");
        }
    }


    IEnumerator PustiReklame()
    {
        // Delays the ad request by 0.8 seconds of scaled time.
        yield return new WaitForSeconds(0.8f);
        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("Reklame", reklameParametar);
        }
    }


    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With the Chartboost flag clear, Escape acts like Quit; otherwise it only asks
            // Comunication to dismiss the Chartboost view.
            if (!Comunication.Chartboost)
            {
                loader.SetActive(true);
            }
            else if(GameObject.Find("Comunication") != null)
            {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
        }

        #region INPUT

        if (Input.GetMouseButtonDown(0))
        {

            rez = RaycastFunct(Input.mousePosition);

            // An empty string means the press hit no collider, so no button is animated or armed.
            if (rez != string.Empty)
            {
                AnimacijaDugmeta(rez, 0);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                string tren = RaycastFunct(Input.mousePosition);

                if (rez == tren)
                {

                    if (tren == "LeaderboardDugme")
                    {
                        KlikZvuk.Play();
                        if (GameObject.Find("GooglePlay") != null)
                        {
                            GameObject.Find("GooglePlay").GetComponent<GPlayScript>().ShowLeaderBoard(KojaIgrica);
                        }
                        
                    }
                    else if (tren == "RestartDugme")
                    {
                        KlikZvuk.Play();
                        Application.LoadLevel(Application.loadedLevel);
                    }
                    else if (tren == "QuitDugme")
                    {
                        KlikZvuk.Play();
                        loader.SetActive(true);
                    }
                }
            }
            // Runs on every release, even a miss, and clears the pressed state of the button
            // stored in pom.
            AnimacijaDugmeta(rez, 1);
        }

        #endregion

    }

    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            pom = arg;
            if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
            { 
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
            }
        }
        else
        {
            if (GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null)
            {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
            }
        }
    }


    /// <summary>
    /// Casts up to 30 units from the camera through the pointer and returns the hit object's name,
    /// which the button checks compare against; only 3D colliders count.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {

        RaycastHit hit;
        Ray r = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f));

        if (Physics.Raycast(r, out hit, 30))
        {
            return hit.transform.name;
        }

        return string.Empty;
    }


}
