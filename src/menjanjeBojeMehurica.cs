/*
 * Its Awake body is empty, so the component has no effect.
 */
using UnityEngine;

public class menjanjeBojeMehurica : MonoBehaviour {

	void Awake () {
	
	}
	

}
