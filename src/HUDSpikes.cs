using UnityEngine;
using UnityEngine.UI;

public class HUDSpikes : MonoBehaviour {
    public GameObject HUD;
    public GameObject pauzaGame;

	// Update is called once per frame
	void Update () {
        //Pauza ako se pritisne escape
        if(Input.GetKeyUp(KeyCode.Escape)) {
            if(!Comunication.Chartboost) {
                Time.timeScale = 0;
                HUD.SetActive(false);
                pauzaGame.SetActive(true);
            } else {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
        }
    }
}
