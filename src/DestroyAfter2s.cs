using UnityEngine;
using System.Collections;

public class DestroyAfter2s : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		StartCoroutine ("Test");
		
	}
	
	IEnumerator Test() {
		
		yield return new WaitForSeconds (2);
		
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
