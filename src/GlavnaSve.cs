/*
 * Keeps one entry of Ekrani visible: Start shows index 1, and UkljuciEkran shows the parsed index
 * and hides the rest.
 */
using UnityEngine;

public class GlavnaSve : MonoBehaviour{
	public GameObject[] Ekrani;
	
	// Use this for initialization
	void Start () {
		Ekrani[1].SetActive(true);
	}
	
	public void UkljuciEkran(string pom){
		int rez = int.Parse(pom);
		for (int i = 0; i < Ekrani.Length;i++){
			if (i == rez){
				Ekrani[i].SetActive(true);
			}
			else{
				Ekrani[i].SetActive(false);
			}
		}
	}
}
