/*
 * Tilts to the parent Rigidbody's vertical speed times 3, clamped to ±45 degrees; e.g. -20 gives
 * -45.
 */
using UnityEngine;

public class KriviSe : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		float angle = Mathf.Clamp(transform.parent.GetComponent<Rigidbody>().velocity.y * 3,-45,45);
		transform.rotation = Quaternion.Euler(0,0,  angle);
	}
}
