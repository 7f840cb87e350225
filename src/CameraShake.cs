/*
 * Jitters the camera each frame around the local position saved on enable, by up to shakeVrednost
 * units in any direction, and restores that position on disable.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

	public Transform camTransform;

	private Vector3 originalPos;

	public float shakeVrednost = 0.7f;
	
	
	void OnEnable(){

		originalPos = camTransform.localPosition;
	}

	void OnDisable(){

		camTransform.localPosition = originalPos;

	}

	void Update () {

		camTransform.localPosition = originalPos + (Random.insideUnitSphere*shakeVrednost);
				
	}
}
