/*
 * Deactivates its parent when it goes off screen or when PokupioTe is called. It does so only
 * while Pudla.Mrtav is false and the main camera is above it. A MissingReferenceException in
 * either path is logged instead of propagating.
 */
using UnityEngine;

public class UgasiCaleta : MonoBehaviour {
	
	void OnBecameInvisible() {
		try {
			if (!Pudla.Mrtav)
			if (Camera.main != null && Camera.main.transform.position.y > transform.position.y) {
				if(transform.parent.gameObject != null) transform.parent.gameObject.SetActive (false);
			}
			} catch(UnityEngine.MissingReferenceException e) {
				Debug.Log (e.ToString());
			}
		
	}

	public void PokupioTe() {
		try {
			if (!Pudla.Mrtav)
			if (Camera.main != null && Camera.main.transform.position.y > transform.position.y) {
				if(transform.parent.gameObject != null) transform.parent.gameObject.SetActive (false);
			}
		} catch(UnityEngine.MissingReferenceException e) {
			Debug.Log (e.ToString());
		}
	}
}
