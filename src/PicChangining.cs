/*
 * Slides this object horizontally by state. Each frame, Update eases it toward x = -7.5, +7.5 or
 * the centre according to stanje, and the public methods set that state; the two "to centre"
 * methods first snap it to the edge they start from. Disabling resets it to idle at the saved
 * start position.
 */
using UnityEngine;

public class PicChangining : MonoBehaviour {

	int stanje = 0;
	Vector3 pocetnapoz;
	float brzina = 3;
	bool prosoStart;

	void Start() {
		// 0 idle 1 od sredine na levo 2 od sredine na desno 3 od leva na sredinu 4 od desnog na sredinu

		pocetnapoz = transform.localPosition;

		prosoStart = true;

	}

	void OnDisable() {
		stanje = 0;
		transform.localPosition = pocetnapoz;
	}

	void Update () {

		if (prosoStart) {
			if (stanje == 1) {
				// Lerp by deltaTime·3 closes a fixed share of the remaining gap each frame, so the
				// motion slows and only approaches the target; at 60 fps that is about 5% per
				// frame.
				transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (-7.5f, 0f, 0f), Time.deltaTime * brzina);
			} else 
			if (stanje == 2) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (7.5f, 0f, 0f), Time.deltaTime * brzina);
			} else 
			if (stanje == 3) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (0f, 0f, 0f), Time.deltaTime * brzina);
			} else 
			if (stanje == 4) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (0f, 0f, 0f), Time.deltaTime * brzina);
			}
		}
	}

	public void IdleStanje() {
		stanje = 0;
	}

	public void ODSredineNaLevo() {
		
		
		stanje = 1;
	}
	
	public void ODSredineNaDesno() {
		

		stanje = 2;
	}
	
	public void ODLevoNaSredinu() {
	

		transform.localPosition = new Vector3 (-7.5f, 0f, 0f);
		stanje = 3;
	}
	
	public void ODDesnoNaSredinu() {
	

		transform.localPosition = new Vector3 (7.5f, 0f, 0f);
		stanje = 4;
	}
}
