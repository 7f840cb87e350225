/*
 * Shows one 3D room scene at a time, plus a living-room accessories object and an avatar holder
 * whose visibility depends on the chosen room. SwitchRoom turns a plain index into a type, and
 * RoomOn then sets the accessories, hides every other room, sets the avatar and finally activates
 * the chosen room. AllRoomsOff is the separate path that hides everything, the avatar included.
 */
using UnityEngine;

public class ControlRooms : MonoBehaviour {

	/// <summary>
	/// The numbers beside each value are the rooms3D slots and SwitchRoom arguments it maps to.
	/// RoomOn, SwitchRoom and AllRoomsOffExcept each map them through their own explicit cases
	/// rather than casts, so a new value needs a case in all three.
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
	/// Needs at least 13 entries in type order, because RoomOn indexes slots 0 to 12 directly. The
	/// loops only walk the real Length, so a short array fails only when a missing slot is chosen.
	/// </summary>
	public GameObject[] rooms3D;
	public GameObject accessoriesLivingRoom;
	public GameObject avatarRootParent;


	private void RoomOn(ControlRooms.type roomType) {

		// activate or deactivate all the accessories elements of the LivingRoom
		if (roomType == ControlRooms.type.LivingRoom || roomType == ControlRooms.type.DecorLiving) {
			accessoriesLivingRoom.SetActive(true);
		} else {
			accessoriesLivingRoom.SetActive(false);
		}

		// Hiding every room except the target, instead of calling RoomsOff, leaves an already
		// active room untouched. It also keeps the accessories state set just above.
		AllRoomsOffExcept(roomType);

		// decide if the Avatar root holder should be active or not
		if ( roomType == ControlRooms.type.DecorLiving || roomType == ControlRooms.type.DecorKitchen || roomType == ControlRooms.type.DecorBathRoom || roomType == ControlRooms.type.DecorBedRoom || roomType == ControlRooms.type.DressUp )	// ( if user is about to decorate the room or dress up the avatar, avatar should be disabled since avatar rstands on top of 3D models, otherwise Avatar should be enabled )
			avatarRootParent.SetActive(false);
		else
			avatarRootParent.SetActive(true);


		// For example, DecorKitchen turns the accessories off, hides the avatar and activates
		// rooms3D[5].
		switch (roomType) {
		case ControlRooms.type.LivingRoom:
			rooms3D[0].SetActive(true);	break;
		case ControlRooms.type.Kitchen:
			rooms3D[1].SetActive(true);	break;
		case ControlRooms.type.BathRoom:
			rooms3D[2].SetActive(true);	break;
		case ControlRooms.type.BedRoom:
			rooms3D[3].SetActive(true);	break;
		case ControlRooms.type.DecorLiving:
			rooms3D[4].SetActive(true);	break;
		case ControlRooms.type.DecorKitchen:
			rooms3D[5].SetActive(true);	break;
		case ControlRooms.type.DecorBathRoom:
			rooms3D[6].SetActive(true);	break;
		case ControlRooms.type.DecorBedRoom:
			rooms3D[7].SetActive(true);	break;
		case ControlRooms.type.DressUp:
			rooms3D[8].SetActive(true);	break;
		case ControlRooms.type.MusicRoom:
			rooms3D[9].SetActive(true);	break;
		case ControlRooms.type.PianoRoom:
			rooms3D[10].SetActive(true);	break;
		case ControlRooms.type.RPSRoom:
			rooms3D[11].SetActive(true);	break;
		case ControlRooms.type.SelfieRoom:
			rooms3D[12].SetActive(true);	break;
		}
	}

	/// <summary>
	/// Values outside 0 to 12 match no case, so the call changes nothing.
	/// </summary>
	public void SwitchRoom(int roomIndex) {
		switch(roomIndex)
		{
		case 0:
			RoomOn(ControlRooms.type.LivingRoom);	break;
		case 1:
			RoomOn(ControlRooms.type.Kitchen);	break;
		case 2:
			RoomOn(ControlRooms.type.BathRoom);	break;
		case 3:
			RoomOn(ControlRooms.type.BedRoom);	break;
		case 4:
			RoomOn(ControlRooms.type.DecorLiving);	break;
		case 5:
			RoomOn(ControlRooms.type.DecorKitchen);	break;
		case 6:
			RoomOn(ControlRooms.type.DecorBathRoom);	break;
		case 7:
			RoomOn(ControlRooms.type.DecorBedRoom);	break;
		case 8:
			RoomOn(ControlRooms.type.DressUp);	break;
		case 9:
			RoomOn(ControlRooms.type.MusicRoom);	break;
		case 10:
			RoomOn(ControlRooms.type.PianoRoom);	break;
		case 11:
			RoomOn(ControlRooms.type.RPSRoom);	break;
		case 12:
			RoomOn(ControlRooms.type.SelfieRoom);	break;
		}
	}


	/// <summary>
	/// Unlike AllRoomsOffExcept, this also hides the living-room accessories.
	/// </summary>
	private void RoomsOff() {
		for (int i=0; i<rooms3D.Length; i++)
			rooms3D[i].SetActive(false);


		accessoriesLivingRoom.SetActive(false);
	}

	private void AllRoomsOffExcept(ControlRooms.type roomType) {
		// -1 never equals a loop index, so if no case matched, every room would be hidden.
		int indexOff = -1;

		switch (roomType) {
		case ControlRooms.type.LivingRoom:
			indexOff = 0;	break;
		case ControlRooms.type.Kitchen:
			indexOff = 1;	break;
		case ControlRooms.type.BathRoom:
			indexOff = 2;	break;
		case ControlRooms.type.BedRoom:
			indexOff = 3;	break;
		case ControlRooms.type.DecorLiving:
			indexOff = 4;	break;
		case ControlRooms.type.DecorKitchen:
			indexOff = 5;	break;
		case ControlRooms.type.DecorBathRoom:
			indexOff = 6;	break;
		case ControlRooms.type.DecorBedRoom:
			indexOff = 7;	break;
		case ControlRooms.type.DressUp:
			indexOff = 8;	break;
		case ControlRooms.type.MusicRoom:
			indexOff = 9;	break;
		case ControlRooms.type.PianoRoom:
			indexOff = 10;	break;
		case ControlRooms.type.RPSRoom:
			indexOff = 11;	break;
		case ControlRooms.type.SelfieRoom:
			indexOff = 12;	break;
		}

		for (int i=0; i<rooms3D.Length; i++) {
			if (i != indexOff)
				rooms3D[i].SetActive(false);
		}
	}

	/// <summary>
	/// A later SwitchRoom turns the avatar back on unless the chosen type is a decor or DressUp
	/// screen.
	/// </summary>
	public void AllRoomsOff() {
		RoomsOff();
		avatarRootParent.SetActive(false);
	}

}
