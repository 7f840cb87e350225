/*
 * On Start, copies Brojka (default 9) into the particle system renderer's sorting order.
 */
using UnityEngine;

public class ParticleSorting : MonoBehaviour {

	public int Brojka = 9;

	// Use this for initialization
	void Start () {
		GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = Brojka;
	}
}
