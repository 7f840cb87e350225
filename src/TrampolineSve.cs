/*
 * Serves as a pool of children. Placing moves the first inactive child to the position and
 * activates it, and does nothing if no child is inactive.
 */
using UnityEngine;

public class TrampolineSve : MonoBehaviour {

	public void NamestiNaPoziciji(Vector3 Pozicija) {
		int tmpHelper = 0;
		while (tmpHelper < transform.childCount && transform.GetChild (tmpHelper).gameObject.activeInHierarchy)
		{
			tmpHelper++;
		}
		if (tmpHelper >= transform.childCount)
			return;
		transform.GetChild (tmpHelper).position = Pozicija;
		transform.GetChild (tmpHelper).gameObject.SetActive (true);
	}
}
