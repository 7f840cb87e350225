/*
 * Drives the pause menu while its object is active. Escape or a resume button closes it, and the
 * restart, exit and how-to buttons reload the scene, show the loader or switch to the tutorial.
 * Buttons work as on the game-over screen: a press arms a button name through a raycast, and the
 * action runs only if the release hits the same name.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

    public AudioSource KlikZvuk;
    public GameObject HUD;
    public GameObject sveMaster;
    public GameObject sveMasterTut;

    public GameObject loader;

    string rez = string.Empty;
    string pom = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!Comunication.Chartboost)
            {
                // Time.timeScale is global and persists through LoadLevel, so every way out of the
                // menu sets it back to 1 before resuming, restarting or leaving.
                Time.timeScale = 1;
                HUD.SetActive(true);
                // Resuming shows the HUD again and deactivates this menu, which also stops its
                // Update.
                this.gameObject.SetActive(false);
            }
            else
            { 
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
        }

        #region INPUT

        if (Input.GetMouseButtonDown(0))
        {

            rez = RaycastFunct(Input.mousePosition);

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

                    if (tren == "RestartDugme")
                    {
                        KlikZvuk.Play();
                        Time.timeScale = 1;
                        Application.LoadLevel(Application.loadedLevel);
                    }
                    else if (tren == "ExitDugme")
                    {
                        KlikZvuk.Play();
                        Time.timeScale = 1;
                        loader.SetActive(true);
                    }
                    else if (tren == "ResumeDugme")
                    {
                        KlikZvuk.Play();
                        Time.timeScale = 1;
                        HUD.SetActive(true);
                        this.gameObject.SetActive(false);
                    }
                    else if(tren == "ResumeDugme1")
                    {
                        KlikZvuk.Play();
                        Time.timeScale = 1;
                        HUD.SetActive(true);
                        this.gameObject.SetActive(false);
                    }
                    else if(tren == "HowToDugme")
                    {
                        // The how-to view swaps sveMaster for sveMasterTut and leaves timeScale
                        // unchanged.
                        KlikZvuk.Play();
                        sveMasterTut.SetActive(true);
                        sveMaster.SetActive(false);
                    }
                }
            }
            AnimacijaDugmeta(rez, 1);
        }

        #endregion

    }


    void AnimacijaDugmeta(string arg, int on)
    {
        if(on == 0)
        {
            // pom stores the pressed button so the release call can clear it even when arg is
            // empty.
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
    /// Returns the name of the first collider hit within 30 units, or the empty string that marks a
    /// miss.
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
