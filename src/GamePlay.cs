/*
 * Menu input handler: Start turns on Manager, and Escape shows loader. A press followed by a
 * release over the same collider is treated as a tap. A tap on Stats or Themes tells the GLAVNI
 * object to show screen 0 or 2.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
	public GameObject Manager;
	public GameObject loader;
	
	// Use this for initialization
	void Start () {
		Manager.SetActive(true);
	}
	
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			loader.SetActive(true);
		}
		if (Input.GetMouseButtonDown(0)) {
			 rez = RaycastFunct(Input.mousePosition);
		}		
		if (Input.GetMouseButtonUp(0) && rez != string.Empty) {
			string rez2 = RaycastFunct(Input.mousePosition);
			// Both raycasts must return the same collider name, so dragging off a button cancels
			// the tap.
			if (rez == rez2){ 
				if (rez2 == "Stats"){
					GameObject.Find("GLAVNI").SendMessage("UkljuciEkran","0");
				}
				else if (rez2 == "Themes"){
					GameObject.Find("GLAVNI").SendMessage("UkljuciEkran","2");
				}
			}
		}	
	}
	
	string  rez = string.Empty ;
	
	string RaycastFunct(Vector3 tach){
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 30f)){
		return hit.transform.name;
		}
		return string.Empty;
	}
	
}
