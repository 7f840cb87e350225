/*
 * Turns a tap on the HUD into a bubble click. A press remembers the name of whatever the HUD
 * camera's ray hits. A release fires only when the ray hits that same name again, and then hands
 * the name to the TurnOffBubble component on this object.
 */
using UnityEngine;

public class PosBubbles : MonoBehaviour {

	public GameObject bedRoom;
	public Transform controlCharPosAndScale;
	public Camera HudCamera;
	string rez2dKamera=string.Empty;

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		}else if(Input.GetMouseButtonUp(0)){
			string reztenKamera = RaycastFunct2DCamera(Input.mousePosition);
			// A press and release over empty space both give an empty string, which matches no
			// bubble name, so nothing happens.
			if(rez2dKamera==reztenKamera){KlikNa2DObjekat(reztenKamera);};
		}
	}
	void KlikNa2DObjekat(string imeObjekta){
		if(imeObjekta=="IcoKitchenBubble"){
			gameObject.GetComponent<TurnOffBubble>().ClickedKitchenBubble();
		}else if(imeObjekta=="IcoTiredBubble"){
			gameObject.GetComponent<TurnOffBubble>().ClickedTiredBubble();
		}else if(imeObjekta=="IcoSickBubble"){
			gameObject.GetComponent<TurnOffBubble>().ClickedSickBubble();
		}else if(imeObjekta=="IcoPissBubble"){
			gameObject.GetComponent<TurnOffBubble>().ClickedPissBubble();
		}else if(imeObjekta=="IcoBorredBubble"){
			gameObject.GetComponent<TurnOffBubble>().ClickedBorredBubble();
		}
	}
	string RaycastFunct2DCamera(Vector3 tach){ //vraca ime objekta
		RaycastHit dodir;
		Ray zrak = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(zrak, out dodir, 100)) {
			return dodir.transform.name;
		}
		return string.Empty;
	}
}
