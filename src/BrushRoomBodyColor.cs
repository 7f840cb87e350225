/*
 * After Fix is called, fades the colour of every child sprite toward opaque white each frame, then
 * snaps all children to white at once.
 */
using UnityEngine;

public class BrushRoomBodyColor : MonoBehaviour {
	private bool boolfixed=false;
	private bool boolF=false;
	private float lerpColorFloat3=0.00045f;
	public void Fixed3(){
		for(int i=0;i<transform.childCount;i++){
			transform.GetChild (i).GetComponent<SpriteRenderer> ().color = Color.white;
		}
	}
	public void Fix(){
		boolF=true;
	}
	void Update(){
		if(boolF){
			for(int i=0;i<transform.childCount;i++){
				// Lerp uses a fixed factor each frame, closing 0.045% of the remaining gap, so the
				// fade time depends on frame rate. The snap runs once, when any child's green
				// channel first passes 0.99.
				transform.GetChild(i).GetComponent<SpriteRenderer> ().color = Color.Lerp (transform.GetChild(i).GetComponent<SpriteRenderer> ().color,new Color(1,1,1,1),lerpColorFloat3);
				if(transform.GetChild(i).GetComponent<SpriteRenderer> ().color.g>0.99f && !boolfixed){
					boolfixed = true;
					Fixed3 ();
					break;
				}
			}
		}
	}
}
