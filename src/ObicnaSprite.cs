/*
 * When it leaves view below the main camera while Pudla.Mrtav is false, deactivates its
 * grandparent. Any exception is caught and logged.
 */
using UnityEngine;

public class ObicnaSprite : MonoBehaviour {

	void OnBecameInvisible() {
		try {
			if (!Pudla.Mrtav)
			if (Camera.main != null && Camera.main.transform.position.y > transform.position.y) {
				if(transform.parent.parent.gameObject != null) transform.parent.parent.gameObject.SetActive (false);
			}
		} catch(System.Exception e) {
			Debug.Log (e.ToString());
		}
		
	}
}
