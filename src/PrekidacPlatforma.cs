/*
 * Slides along x, at most 0.2 per frame, toward the entry of Pozicije selected by the static
 * HolderPrekidaciPlatforme.StanjePrekidaci. Kontra mirrors the index as 2 minus the state. The
 * state must therefore stay within Pozicije, and between 0 and 2 when Kontra is set.
 */
using UnityEngine;

public class PrekidacPlatforma : MonoBehaviour {

	public float[] Pozicije;
	public bool Kontra;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Kontra)
		{
			// With state 0, a Kontra platform heads for Pozicije[2], while a normal one heads for
			// Pozicije[0].
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(Pozicije[2 - HolderPrekidaciPlatforme.StanjePrekidaci], transform.position.y, transform.position.z), 0.2f);
		}
		else
		{
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(Pozicije[HolderPrekidaciPlatforme.StanjePrekidaci], transform.position.y, transform.position.z), 0.2f);
		}
	}

	public void PromeniStanje() {
		transform.parent.gameObject.SendMessage ("PromeniStanje");
	}
}
