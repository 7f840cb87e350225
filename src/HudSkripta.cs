/*
 * Handles mouse clicks on HUD buttons. On press it raycasts from the cursor, keeps the hit
 * object's name and sets that object's Animator bool "dugmePritisnuto" to true. On release it
 * raycasts again and always clears the bool on the object stored at press time. If the same
 * "PauzaDugme" object was hit both times and Pudla.Mrtav is false, it plays the button sound and
 * sends "Pauziraj" to "kobeGlavni".
 */
using UnityEngine;
using System.Collections.Generic;using System;

public class HudSkripta : MonoBehaviour
{

	public AudioSource dugme;
	string rez=string.Empty;
	string pom=string.Empty;
	void Start ()
	{

	}
	void Update ()
	{
		if (Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
			if (rez!=string.Empty){
				AnimacijaDugmeta(rez,0);}
		}else if (Input.GetMouseButtonUp(0)){
			if (rez!=string.Empty){
			string rez1=RaycastFunct(Input.mousePosition);
				
			Debug.Log (rez1);
			// The press and the release must hit the same object name, so dragging off the button
			// cancels the pause.
			if(rez==rez1&&rez1=="PauzaDugme"&&!Pudla.Mrtav){
					dugme.Play();
				GameObject.Find("kobeGlavni").SendMessage("Pauziraj");}
			}
			AnimacijaDugmeta(rez,1);
		}
	}

	/// <summary>
	/// On release the arg is ignored and pom, the name stored at press, is used instead.
	/// </summary>
	void AnimacijaDugmeta(string arg,int  on){ if(on==0){pom=arg;}
		
		if((GameObject.Find(pom)!=null)&&(GameObject.Find(pom).GetComponent<Animator>()!=null)){
				if (on==0){GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
					
				}else{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
				}
			}

	}

	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray=Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if (Physics.Raycast(ray,out hit,30f)){

			return hit.transform.name;}
		return string.Empty;
	}

}
