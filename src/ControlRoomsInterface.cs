/*
 * Shows one interface panel at a time from RoomsInterface, selected by the same 0 to 12 numbering
 * as the 3D rooms. SwitchRoom maps an int to a type, and TurnOnRoom hides every panel before
 * activating the chosen one. AllRoomsOff only hides panels and touches no 3D room or avatar.
 */
using UnityEngine;

public class ControlRoomsInterface : MonoBehaviour {

	/// <summary>
	/// This is a separate enum from ControlRooms.type with the same order. Each value's number is
	/// its RoomsInterface slot and its SwitchRoom argument.
	/// </summary>
	public enum type {

		LivingRoom,	// 0
		Kitchen,	// 1
		BathRoom,	// 2
		BedRoom,	// 3
		DecorLiving,	// 4
		DecorKitchen,	// 5
		DecorBathRoom,	// 6
		DecorBedRoom,	// 7
		DressUp,	// 8
		MusicRoom,	// 9
		PianoRoom,	// 10
		RPSRoom,	// 11
		SelfieRoom	// 12
	}

	/// <summary>
	/// Needs at least 13 entries in type order, since TurnOnRoom indexes up to slot 12 directly.
	/// </summary>
	public GameObject[] RoomsInterface;


	private void TurnOnRoom(ControlRoomsInterface.type interfaceType) {

		// This hides every panel, the chosen one included. A panel that is already showing is
		// therefore deactivated and reactivated, so Unity runs its disable and enable callbacks
		// again.
		RoomsOff();

		switch (interfaceType) {
		case ControlRoomsInterface.type.LivingRoom:
			RoomsInterface[0].SetActive(true);	break;
		case ControlRoomsInterface.type.Kitchen:
			RoomsInterface[1].SetActive(true);	break;
		case ControlRoomsInterface.type.BathRoom:
			RoomsInterface[2].SetActive(true);	break;
		case ControlRoomsInterface.type.BedRoom:
			RoomsInterface[3].SetActive(true);	break;
		case ControlRoomsInterface.type.DecorLiving:
			RoomsInterface[4].SetActive(true);	break;
		case ControlRoomsInterface.type.DecorKitchen:
			RoomsInterface[5].SetActive(true);	break;
		case ControlRoomsInterface.type.DecorBathRoom:
			RoomsInterface[6].SetActive(true);	break;
		case ControlRoomsInterface.type.DecorBedRoom:
			RoomsInterface[7].SetActive(true);	break;
		case ControlRoomsInterface.type.DressUp:
			RoomsInterface[8].SetActive(true);	break;
		case ControlRoomsInterface.type.MusicRoom:
			RoomsInterface[9].SetActive(true);	break;
		case ControlRoomsInterface.type.PianoRoom:
			RoomsInterface[10].SetActive(true);	break;
		case ControlRoomsInterface.type.RPSRoom:
			RoomsInterface[11].SetActive(true);	break;
		case ControlRoomsInterface.type.SelfieRoom:
			RoomsInterface[12].SetActive(true);	break;
		}
	}

	/// <summary>
	/// For example, SwitchRoom(9) leaves only panel 9 active. Values outside 0 to 12 match no case
	/// and leave the panels as they were.
	/// </summary>
	public void SwitchRoom(int roomIndex) {
		switch(roomIndex)
		{
		case 0:
			TurnOnRoom(ControlRoomsInterface.type.LivingRoom);	break;
		case 1:
			TurnOnRoom(ControlRoomsInterface.type.Kitchen);	break;
		case 2:
			TurnOnRoom(ControlRoomsInterface.type.BathRoom);	break;
		case 3:
			TurnOnRoom(ControlRoomsInterface.type.BedRoom);	break;
		case 4:
			TurnOnRoom(ControlRoomsInterface.type.DecorLiving);	break;
		case 5:
			TurnOnRoom(ControlRoomsInterface.type.DecorKitchen);	break;
		case 6:
			TurnOnRoom(ControlRoomsInterface.type.DecorBathRoom);	break;
		case 7:
			TurnOnRoom(ControlRoomsInterface.type.DecorBedRoom);	break;
		case 8:
			TurnOnRoom(ControlRoomsInterface.type.DressUp);	break;
		case 9:
			TurnOnRoom(ControlRoomsInterface.type.MusicRoom);	break;
		case 10:
			TurnOnRoom(ControlRoomsInterface.type.PianoRoom);	break;
		case 11:
			TurnOnRoom(ControlRoomsInterface.type.RPSRoom);	break;
		case 12:
			TurnOnRoom(ControlRoomsInterface.type.SelfieRoom);	break;
		}
	}


	private void RoomsOff() {
		for (int i=0; i<RoomsInterface.Length; i++)
			RoomsInterface[i].SetActive(false);
	}

	public void AllRoomsOff() {
		RoomsOff();
	}

}
