/*
 * On enable, hides every bubble icon, then shows the icon at each active console's index.
 */
using UnityEngine;

public class SetCorrectBubbleGameConsole : MonoBehaviour {

	//inces at the possiton of the console acctive = turnOnTheIcon and ofOthers
	public Transform[] consoles;
	public Transform[] icons;
	// Use this for initialization
	//treba uvek posle aktiviranja console glave da se proveri koja je i da se namesti slicica
	void OnEnable () {
		for(int i=0;i<icons.Length;i++){
			icons[i].gameObject.SetActive(false);
		}
		// Uses activeSelf, so a console under an inactive parent still counts, and if several
		// consoles are active, several icons show.
		for(int i=0;i<consoles.Length;i++){
			if(consoles[i].gameObject.activeSelf==true){
				icons[i].gameObject.SetActive(true);
			}
		}
	}
}
