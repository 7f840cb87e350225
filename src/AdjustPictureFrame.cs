/*
 * At start, spreads the side frame pieces by the screen's aspect ratio and widens the middle piece
 * by ScreenShotController.odnosShareSlika.
 */
using UnityEngine;

public class AdjustPictureFrame : MonoBehaviour {

	public Transform leftFrame;
	public Transform rightFrame;
	public Transform scalableFrame;

	// Use this for initialization
	void Start () {
		float screenRatio = (float)Screen.width / (float)Screen.height;
		// For example, a 1920×1080 screen gives a ratio of 1.778, so a is about 5.10.
		float a = 2.87f * screenRatio;

		leftFrame.localPosition = new Vector3 (-a, 0f, 0f);
		rightFrame.localPosition = new Vector3 (a, 0f, 0f);

		scalableFrame.localScale = new Vector3 (6 * ScreenShotController.odnosShareSlika, 6, 0.1f);
	}
	
}
