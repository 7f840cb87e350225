using UnityEngine;
using System.Collections;

public class DestroyAfter : MonoBehaviour {

	public float destroyAfter = 2;

	// Use this for initialization
	void Start () {
	
		StartCoroutine ("Test");

	}

	IEnumerator Test() {

		yield return new WaitForSeconds (destroyAfter);

		Destroy (gameObject);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
