/*
 * Deactivates this object once no camera renders it, unless Pudla.Mrtav is true.
 */
using UnityEngine;

public class Platt : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	}
	
	void OnBecameInvisible()
	{
		if(Pudla.Mrtav == false && gameObject != null)
		{
			gameObject.SetActive(false);

		}		
	}
}
