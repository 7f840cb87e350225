/*
 * Moves only upward, staying 0.5 above Kuche, and scrolls Paralax against its rise.
 */
using UnityEngine;

public class Prati : MonoBehaviour {

	public Transform Kuche;
	public Transform Paralax;

	private Vector3 GdeParalax;
	private float prethodnaPoz;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Kuche.position.y + 0.5f > transform.position.y)
		{
			transform.position = new Vector3(transform.position.x, Kuche.position.y + 0.5f, transform.position.z);
		}

		// Rising 2 units shifts Paralax down by 1. Because prethodnaPoz starts at 0, the first
		// frame shifts it by minus half the starting height.
		Paralax.Translate (0, (prethodnaPoz - transform.position.y) / 2.0f, 0);

		prethodnaPoz = transform.position.y;
	}
}
