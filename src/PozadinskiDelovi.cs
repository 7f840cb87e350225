/*
 * When it leaves view below the main camera, sends IdiGore to its parent.
 */
using UnityEngine;

public class PozadinskiDelovi : MonoBehaviour {
	void OnBecameInvisible() {
		if (Camera.main != null)
		if (transform.position.y < Camera.main.transform.position.y && transform.parent.gameObject != null)
		{
			transform.parent.SendMessage("IdiGore");
		}
	}
}
