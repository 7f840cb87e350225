/*
 * Shows Strelice and renames its first child when enabled. The first landing after each enable
 * sends PrekiniDrzanje to KliktanjeNaPlatforme, renames the child and reports the index to the
 * parent.
 */
using UnityEngine;

public class PomeranjePlatforma : MonoBehaviour {

	private int index;
	public GameObject Strelice;
	private bool PrviPut = true;


	void OnEnable() {
		Strelice.SetActive (true);
		transform.GetChild (0).name = "PlatformaDetePomeranje";
	}

	public void UgasiStrelice() {
		Strelice.SetActive (false);
	}

	public void SkocioNaMene() {
		if (PrviPut) {
			PrviPut = false;
			GameObject.Find ("KliktanjeNaPlatforme").SendMessage ("PrekiniDrzanje", transform);
			transform.GetChild (0).name = "PlatformaDetePomeranje2";
			transform.parent.SendMessage ("SkocioNa", index);
		}
	}

	void OnDisable() {
		// Rearms the once-per-activation report for the next time the object is enabled.
		PrviPut = true;
	}

	public void PostaviIndex(int ind) {
		index = ind;
	}
}
