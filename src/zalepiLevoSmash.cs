using UnityEngine;

public class zalepiLevoSmash : MonoBehaviour {

	public Camera GlavnaKamera;

	// Use this for initialization
	void Start () {//stavlja objekat na poziciju da bude zalepljen za levu ivicu ekrana
		transform.position=new Vector3(
									GlavnaKamera.ScreenToWorldPoint(new Vector3(0,0) ).x,
									transform.position.y,
									transform.position.z);
	}
}
