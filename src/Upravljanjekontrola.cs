/*
 * Activates the control scheme whose index is stored under "tipKontrola", defaulting to 0.
 */
using UnityEngine;

public class Upravljanjekontrola : MonoBehaviour {
	public GameObject[] tipoviKontrola;


	void Start(){
		int indexKontrola = PlayerPrefs.GetInt("tipKontrola", 0);
		tipoviKontrola[indexKontrola].SetActive(true);
	}
}
