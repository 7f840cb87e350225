/*
 * At start, moves this object's y to the camera view's top edge, keeping x and z.
 */
using UnityEngine;

public class ZalepiGore : MonoBehaviour {

	public Camera GlavnaKameran;
	
	// Use this for initialization
	void Start () {
		this.transform.position=new Vector3(this.transform.position.x, GlavnaKameran.ScreenToWorldPoint(new Vector3(0, Screen.height,0)).y,this.transform.position.z);

	}

}
