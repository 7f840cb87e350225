/*
 * When the animator state carrying this behaviour is left, finds the object named Controller and
 * calls ScrubFinished, which disables its mainAnim.
 */
using UnityEngine;

public class ScrubExit : StateMachineBehaviour {

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo,int layerIndex){
		Debug.Log ("******************************* OnStateExit");
		GameObject.Find ("Controller").transform.GetComponent<SpecialRoomController> ().ScrubFinished ();
	}

}
