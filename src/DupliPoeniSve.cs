/*
 * Exposes the NamestiNaPoziciji placement call, whose body ignores the given position and changes
 * nothing.
 */
using UnityEngine;

public class DupliPoeniSve : MonoBehaviour {

	public void NamestiNaPoziciji(Vector3 Pozicija) {
	}
}
