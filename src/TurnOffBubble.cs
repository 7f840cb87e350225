/*
 * Takes a tap on a need bubble from PosBubbles: the bubbles are hidden and the need goes to
 * ControlBubbles.ClickedBubble, which opens what meets it (kitchen, bedroom, bathroom or the mini
 * games). ControlBubbles is reached through the living room that MediatorAnimatorController holds.
 */
using UnityEngine;

public class TurnOffBubble : MonoBehaviour {

	public void ClickedKitchenBubble () {
		Clicked(ControlBubbles.type.Hungry);
	}

	public void ClickedTiredBubble () {
		Clicked(ControlBubbles.type.Tired);
	}

	public void ClickedSickBubble () {
		Clicked(ControlBubbles.type.Sick);
	}

	public void ClickedPissBubble () {
		Clicked(ControlBubbles.type.Piss);
	}

	public void ClickedBorredBubble () {
		Clicked(ControlBubbles.type.Borred);
	}

	void Clicked (ControlBubbles.type bubbleType) {
		ControlBubbles bubbles = Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.GetComponent<LivingRoomMain>().ControlBubbles.GetComponent<ControlBubbles>();
		bubbles.HideAllBubbles();
		bubbles.ClickedBubble(bubbleType);
	}
}
