/*
 * Declares a component whose Start and Update are empty, so it adds no behavior.
 */
using UnityEngine;

public class SetAppropriateGameConsoleIcon : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
