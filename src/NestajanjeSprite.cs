/*
 * Each time it becomes visible, schedules Nestani after 1 to 4 seconds. Nestani fires the
 * grandparent Animator's UgasiSe trigger only if PotvrdiGashenje armed it first. Leaving view
 * below the main camera clears the flag and deactivates the grandparent.
 */
using UnityEngine;

public class NestajanjeSprite : MonoBehaviour {
	private bool UgasiSe;

	public void PotvrdiGashenje() {
		UgasiSe = true;
	}

	void OnBecameVisible() {
		Invoke ("Nestani", Random.Range(1.0f, 4.0f));
	}

	void OnBecameInvisible() {
		if (!Pudla.Mrtav)
		if (Camera.main != null && Camera.main.transform.position.y > transform.position.y) {
			UgasiSe = false;
			if (transform.parent.parent.gameObject != null) transform.parent.parent.gameObject.SetActive (false);
		}
	}

	void Nestani() {
		if (UgasiSe) {
			UgasiSe = false;
			transform.parent.parent.GetComponent<Animator> ().SetTrigger ("UgasiSe");
		}
	}
		

}
