/*
 * On each enable, hides all icons, then shows each icon whose index matches an active console, so
 * icons needs at least consoles.Length entries.
 */
using UnityEngine;

public class SetAppropriateSickIcon : MonoBehaviour {

	public Transform[] consoles;
	public Transform[] icons;
	// Use this for initialization
	void OnEnable () {
		for(int i=0;i<icons.Length;i++){
			icons[i].gameObject.SetActive(false);
		}
		for(int i=0;i<consoles.Length;i++){
			if(consoles[i].gameObject.activeSelf==true){
				icons[i].gameObject.SetActive(true);
			}
		}
	}
}
