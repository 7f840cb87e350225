using UnityEngine;

public class Oblak : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	public void IdiGore() {
		Debug.Log ("Ide gore");
		transform.Translate (0.0f, 100.0f, 0.0f);
	}
}
