/*
 * Receives PostaviStit requests from the spawner, but its placement method leaves the scene
 * unchanged.
 */
using UnityEngine;

public class StitoviSve : MonoBehaviour {
	
	public void NamestiNaPoziciji(Vector3 Pozicija) {
	}
}
