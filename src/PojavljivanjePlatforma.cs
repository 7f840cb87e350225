/*
 * Keeps the index set by PostaviIndex and sends it to the parent as SkocioNa whenever SkocioNaMene
 * runs.
 */
using UnityEngine;

public class PojavljivanjePlatforma : MonoBehaviour {

	private int index;

	public void SkocioNaMene() {
		transform.parent.SendMessage ("SkocioNa", index);
	}

	public void PostaviIndex(int ind) {
		index = ind;
	}
}
