/*
 * Offers NamestiNaPoziciji like the other holders, but its body leaves the scene unchanged.
 */
using UnityEngine;

public class MegaSizeSve : MonoBehaviour {

	public void NamestiNaPoziciji(Vector3 Pozicija) {
	}
}
