/*
 * At start, moves this object's y to the camera view's bottom edge, keeping x and z.
 */
using UnityEngine;

public class ZalepiDole : MonoBehaviour {

	public Camera GlavnaKameran;

	// Use this for initialization
	void Start () {
		this.transform.position=new Vector3(this.transform.position.x, GlavnaKameran.ScreenToWorldPoint(new Vector3(Screen.width/2, 0,0)).y,this.transform.position.z);
	
	}
	

}
