/*
 * Any collider entering the trigger sends KrajIgre to Kontrola.
 */
using UnityEngine;

public class Impact : MonoBehaviour {
	void OnTriggerEnter(Collider col){
		print("kraj igre");
		GameObject.Find("Kontrola").SendMessage("KrajIgre");
	}
}
