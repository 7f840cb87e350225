using UnityEngine;

public class MagnetiSve : MonoBehaviour {
	
	public void NamestiNaPoziciji(Vector3 Pozicija) {
		int tmpHelper = 0;
		while (transform.GetChild (tmpHelper).gameObject.activeInHierarchy)
		{
			tmpHelper++;
		}
		transform.GetChild (tmpHelper).position = Pozicija;
		transform.GetChild (tmpHelper).gameObject.SetActive (true);
	}
}
