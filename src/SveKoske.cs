/*
 * Holds a static counter shared by all instances and resets it to zero on Start. The increment and
 * placement methods have empty bodies.
 */
using UnityEngine;

public class SveKoske : MonoBehaviour {
	public TextMesh BrojKoskeText;

	public static int BrojKoske = 0;
	
	// Use this for initialization
	void Start () {
		BrojKoske = 0;
	}

	public void PovecajBrojKoski() {
	}


	public void NamestiNaPoziciji(Vector3 Pozicija) {
	}
}
