using UnityEngine;

public class PratiKameruEnd : MonoBehaviour {
	
	public Transform Kamera;

	// Update is called once per frame
	void Update () {
		if (Kamera.position.y - 6.0f > transform.position.y && !Pudla.Mrtav)
		{
			transform.position = new Vector3(0.0f, Kamera.position.y - 6.0f, 0.0f);
		}
	}
}
