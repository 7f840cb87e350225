/*
 * Moves one collectible toward a target transform after PokupioTe stores that target and the start
 * point. Each frame it follows a quadratic Bezier toward the target's current position. Within
 * 0.15 on both axes it sends PovecajBrojKoski to its parent and deactivates. PokupioTeBezMagnet
 * skips the flight and does this immediately.
 */
using UnityEngine;

public class Koska : MonoBehaviour {

	private Transform Kuche;
	private bool PokupioTeBre;
	
	float StartX;
	float StartY;
	float ControllX;
	float ControllY;
	float EndX;
	float EndY;
	float CurveX;
	float CurveY;
	
	private float BezierTime;

	void Update() {
		if (PokupioTeBre) {

			// The curve parameter rises 3.7 per second when Pudla.ZmajKoske is set, otherwise 1.3,
			// so one sweep takes about 0.27 or 0.77 seconds. Reaching 1 restarts from the start
			// point.
			if(Pudla.ZmajKoske) BezierTime += Time.deltaTime * 3.7f; else BezierTime += Time.deltaTime * 1.3f;
			if (BezierTime >= 1) BezierTime = 0;
			EndX = Kuche.position.x;
			EndY = Kuche.position.y;
			// The control point is recomputed each frame at half the offset behind the start. For
			// example, start 0 and target 4 give a control point of -2, so the path swings back
			// first.
			ControllX = StartX + (StartX - EndX) / 2;
			ControllY = StartY + (StartY - EndY) / 2;
			
			CurveX = (1 - BezierTime) * (1 - BezierTime) * StartX + 2 * BezierTime * (1 - BezierTime) * ControllX + BezierTime * BezierTime * EndX;
			CurveY = (1 - BezierTime) * (1 - BezierTime) * StartY + 2 * BezierTime * (1 - BezierTime) * ControllY + BezierTime * BezierTime * EndY;
			
			transform.position = new Vector3(CurveX, CurveY, 0);

			if (Mathf.Abs(transform.position.x - Kuche.position.x) < 0.15f) {
				if (Mathf.Abs(transform.position.y - Kuche.position.y) < 0.15f) {
					PokupioTeBre = false;
					transform.parent.SendMessage("PovecajBrojKoski");
					gameObject.SetActive(false);
				}
			}
			
		}
	}

	public void PokupioTeBezMagnet() {
		transform.parent.SendMessage ("PovecajBrojKoski");
		PokupioTeBre = false;
		gameObject.SetActive (false);
	}

	void OnDisable() {
	}

	private void PokupioTe(Transform Pudla) {
		Kuche = Pudla;
		StartX = transform.position.x;
		StartY = transform.position.y;
		EndX = Kuche.position.x;
		EndY = Kuche.position.y;
		ControllX = StartX + (StartX - EndX) / 8;
		ControllY = StartY + (StartY - EndY) / 8;
		PokupioTeBre = true;
	}

	private void DosaoDoKuche() {
	}
}
