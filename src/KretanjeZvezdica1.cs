/*
 * Each frame moves the object toward target by speed times the frame time, and destroys it 1.6
 * seconds after it is enabled, wherever it has got to.
 */
using UnityEngine;
using System.Collections;

public class KretanjeZvezdica1 : MonoBehaviour {
	public Vector3 target;
	public float speed;
	private void OnEnable(){
		StartCoroutine ("UnistiSe");
	}
	private IEnumerator UnistiSe(){
		yield return new WaitForSeconds (1.6f);
		Destroy (gameObject);
	}

	void Update(){
		float movedinallframes = (speed * Time.deltaTime);
		transform.position = Vector3.MoveTowards (transform.position, target, movedinallframes);
	}
}
