/*
 * Destroys its own game object a quarter second after Start, and keeps the static emituj flag
 * false while enabled and true once disabled.
 */
using UnityEngine;
using System.Collections;

public class DestroyEffect : MonoBehaviour {
    public static bool emituj = false;

	void Start () {
        StartCoroutine(loadlevel(0.25f));
	}


    IEnumerator loadlevel(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        Destroy(this.gameObject);
    }

	void OnEnable() {
        emituj = false;
	}

	void OnDisable() {
        emituj = true;
        
	}
}
