/*
 * Shows exactly one of Deca together with textISlika, or hides them all; an index outside the
 * array leaves every child off.
 */
using UnityEngine;

public class SpecijalkeTreca : MonoBehaviour {
	public GameObject[] Deca;
	public GameObject textISlika;
	public void IskljuciSve(){
		textISlika.SetActive(false);
		for(int i = 0; i< Deca.Length; i++){
			Deca[i].SetActive(false);
		}
	}

	public void UkljuciDete(int dete){
		textISlika.SetActive(true);
		for(int i = 0; i< Deca.Length; i++){
			if(i == dete){
				Deca[i].SetActive(true);
			}else{
				Deca[i].SetActive(false);
			}
		}
	}
}
