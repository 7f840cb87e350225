/*
 * On each enable, moves this object to the button's position plus offset, without following the
 * button afterward.
 */
using UnityEngine;

public class PositionAccordingToButton : MonoBehaviour {

	public Transform button;
	public Vector3 offset;

	// Use this for initialization
	void OnEnable () {
		transform.position = button.position + offset;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
