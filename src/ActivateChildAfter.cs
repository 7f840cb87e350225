/*
 * Hides the first child each time this object is enabled, then shows it again after
 * activateChildAfter seconds, varied by up to 0.1 s either way when randomizator is set.
 */
using UnityEngine;
using System.Collections;

public class ActivateChildAfter : MonoBehaviour {

	public float activateChildAfter;
	public bool randomizator = false;

	void OnEnable () {
		transform.GetChild (0).gameObject.SetActive (false);

		StopCoroutine ("Wait");
		StartCoroutine("Wait"); 
	}

	IEnumerator Wait() {
		if (randomizator) {
			yield return new WaitForSeconds (Random.Range(activateChildAfter - 0.1f, activateChildAfter + 0.1f));
		} else {
			yield return new WaitForSeconds (activateChildAfter);
		}

		transform.GetChild (0).gameObject.SetActive (true);
	}
}
