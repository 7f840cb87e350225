/*
 * Plays the sound at the index given in each PustiZvuk message.
 */
using UnityEngine;

public class ZvuciSveZmija : MonoBehaviour {
	
	public AudioSource[] zvuciSvi;

	void Start () {
	
	}
	
	public void PustiZvuk(int zvuk){
		zvuciSvi[zvuk].Play();
	}
}
