using UnityEngine;

public class zalepiDesnoSmash : MonoBehaviour {

	public Camera GlavnaKameran;

	// Use this for initialization
	void Start () {//stavlja objekat na poziciju da bude zalepljen za desnu ivicu ekrana
		transform.position=new Vector3( 
			                               GlavnaKameran.ScreenToWorldPoint(new Vector3(Screen.width,0) ).x,
			                               transform.position.y,
			                               transform.position.z);
	}
}
