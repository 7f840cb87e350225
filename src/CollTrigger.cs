/*
 * On a trigger entry, messages PovecajBroj to the object named Kontrola and hides Dete, then
 * ignores entries for 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class CollTrigger : MonoBehaviour {

	public GameObject Dete;
	bool moze=true;
	
	void OnTriggerEnter(Collider col){
		if(moze==true){
			moze=false;
			print("PROSAO JE: "+col.name);
			GameObject.Find("Kontrola").SendMessage("PovecajBroj");
			StartCoroutine("Cekaj");
			Dete.SetActive(false);
		}
	}
	
	IEnumerator Cekaj(){
		yield return new WaitForSeconds(1.5f);
		moze=true;
	}
}
