/*
 * Places and scales the avatar for the room being shown. A room index is mapped to a room type.
 * For the four base rooms, AvatarParent's local position comes from that room's set of six
 * positions, chosen by ConstSet.size. Its local scale comes from six size steps. The last base
 * room placed is remembered for GetRoom, and a ConstSet.size outside 1 to 6 leaves position and
 * scale as they were.
 */
using UnityEngine;

public class ControlCharacterPositionInRooms : MonoBehaviour
{
	public Transform AvatarParent;
	/// <summary>
	/// Last base room placed; before any placement it holds the enum's first value, LivingRoom.
	/// </summary>
	private type temproomType;

	/// <summary>
	/// Scale for each ConstSet.size, from 0.86 at size 1 to 1.12 at size 6; only x and y change and
	/// z stays 1.
	/// </summary>
	Vector3 scale1 = new Vector3(0.86f, 0.86f, 1f);
	Vector3 scale2 = new Vector3(0.9f, 0.9f, 1f);
	Vector3 scale3 = new Vector3(0.95f, 0.95f, 1f);
	Vector3 scale4 = new Vector3(1f, 1f, 1f);
	Vector3 scale5 = new Vector3(1.06f, 1.06f, 1f);
	Vector3 scale6 = new Vector3(1.12f, 1.12f, 1f);

	/// <summary>
	/// Zero by default; as public fields their values come from the Inspector, which overrides
	/// these initializers.
	/// </summary>
	public Vector3 defaultPosition1 = new Vector3(0f, 0f, 0f);
	public Vector3 defaultPosition2 = new Vector3(0f, 0f, 0f);
	public Vector3 defaultPosition3 = new Vector3(0f, 0f, 0f);
	public Vector3 defaultPosition4 = new Vector3(0f, 0f, 0f);
	public Vector3 defaultPosition5 = new Vector3(0f, 0f, 0f);
	public Vector3 defaultPosition6 = new Vector3(0f, 0f, 0f);

	public Vector3 kitchenPosition1 = new Vector3(0f, 0f, 0f);
	public Vector3 kitchenPosition2 = new Vector3(0f, 0f, 0f);
	public Vector3 kitchenPosition3 = new Vector3(0f, 0f, 0f);
	public Vector3 kitchenPosition4 = new Vector3(0f, 0f, 0f);
	public Vector3 kitchenPosition5 = new Vector3(0f, 0f, 0f);
	public Vector3 kitchenPosition6 = new Vector3(0f, 0f, 0f);

	public Vector3 bedroomPosition1 = new Vector3(0f, 0f, 0f);
	public Vector3 bedroomPosition2 = new Vector3(0f, 0f, 0f);
	public Vector3 bedroomPosition3 = new Vector3(0f, 0f, 0f);
	public Vector3 bedroomPosition4 = new Vector3(0f, 0f, 0f);
	public Vector3 bedroomPosition5 = new Vector3(0f, 0f, 0f);
	public Vector3 bedroomPosition6 = new Vector3(0f, 0f, 0f);

	[Range(1, 6)]
	public int scale = 1;

	// Use this for initialization
	void Start ()
	{
		// Places the avatar for the living room, index 0, when the component starts.
		SwitchRoom(0);


	}


	public void SwitchRoom(int roomIndex)
	{
		// Indices 0 to 12 follow the enum's declaration order; any other index matches no case and
		// does nothing.
		switch(roomIndex)
		{
		case 0: RoomOn(type.LivingRoom);	break;
		case 1: RoomOn(type.Kitchen);	break;
		case 2: RoomOn(type.BathRoom);		break;
		case 3: RoomOn(type.BedRoom);		break;

		case 4: RoomOn(type.DecorLiving);	break;
		case 5: RoomOn(type.DecorKitchen);	break;
		case 6: RoomOn(type.DecorBathRoom);		break;
		case 7: RoomOn(type.DecorBedRoom);		break;

		case 8: RoomOn(type.DressUp);		break;

		case 9: RoomOn(type.MusicRoom);		break;
		case 10: RoomOn(type.PianoRoom);		break;
		case 11: RoomOn(type.RPSRoom);		break;
		case 12: RoomOn(type.SelfieRoom);		break;

		}
	}

	void RoomOn(type roomType)
	{
		// Scale is applied for every room type, including decor and activity rooms, which get no
		// position change and leave temproomType as it was.
		CheckScale();

		if(roomType == type.Kitchen)
		{
			temproomType = type.Kitchen;

			// For example, size 3 in the kitchen sets kitchenPosition3; a size outside 1 to 6
			// keeps the previous position.
			switch(ConstSet.size)
			{
			case 1: AvatarParent.localPosition = kitchenPosition1; break;
			case 2: AvatarParent.localPosition = kitchenPosition2; break;
			case 3: AvatarParent.localPosition = kitchenPosition3; break;
			case 4: AvatarParent.localPosition = kitchenPosition4; break;
			case 5: AvatarParent.localPosition = kitchenPosition5; break;
			case 6: AvatarParent.localPosition = kitchenPosition6; break;
			}
		}
		else if(roomType == type.BedRoom)
		{
			temproomType = type.BedRoom;

			switch(ConstSet.size)
			{
			case 1: AvatarParent.localPosition = bedroomPosition1; break;
			case 2: AvatarParent.localPosition = bedroomPosition2; break;
			case 3: AvatarParent.localPosition = bedroomPosition3; break;
			case 4: AvatarParent.localPosition = bedroomPosition4; break;
			case 5: AvatarParent.localPosition = bedroomPosition5; break;
			case 6: AvatarParent.localPosition = bedroomPosition6; break;
			}
		}
		else if(roomType == type.LivingRoom)
		{
			temproomType = type.LivingRoom;

			switch(ConstSet.size)
			{
			case 1: AvatarParent.localPosition = defaultPosition1; break;
			case 2: AvatarParent.localPosition = defaultPosition2; break;
			case 3: AvatarParent.localPosition = defaultPosition3; break;
			case 4: AvatarParent.localPosition = defaultPosition4; break;
			case 5: AvatarParent.localPosition = defaultPosition5; break;
			case 6: AvatarParent.localPosition = defaultPosition6; break;
			}
		}
		else if(roomType == type.BathRoom)
		{
			// Bathroom reuses the living room's default positions, so both rooms place the avatar
			// identically for the same size.
			temproomType = type.BathRoom;

			switch(ConstSet.size)
			{
			case 1: AvatarParent.localPosition = defaultPosition1; break;
			case 2: AvatarParent.localPosition = defaultPosition2; break;
			case 3: AvatarParent.localPosition = defaultPosition3; break;
			case 4: AvatarParent.localPosition = defaultPosition4; break;
			case 5: AvatarParent.localPosition = defaultPosition5; break;
			case 6: AvatarParent.localPosition = defaultPosition6; break;
			}
		}

	}

	void CheckScale()
	{
		switch(ConstSet.size)
		{
		case 1: AvatarParent.localScale = scale1; break;
		case 2: AvatarParent.localScale = scale2; break;
		case 3: AvatarParent.localScale = scale3; break;
		case 4: AvatarParent.localScale = scale4; break;
		case 5: AvatarParent.localScale = scale5; break;
		case 6: AvatarParent.localScale = scale6; break;
		}
	}

	/// <summary>
	/// Declaration order gives each member the index that SwitchRoom maps to it, e.g. DressUp is 8
	/// and SelfieRoom is 12.
	/// </summary>
	public enum type
	{
		LivingRoom,
		Kitchen,
		BathRoom,
		BedRoom,
		DecorLiving,
		DecorKitchen,
		DecorBathRoom,
		DecorBedRoom,
		DressUp,
		MusicRoom,
		PianoRoom,
		RPSRoom,
		SelfieRoom
	}

	/// <summary>
	/// Reports only base rooms; while a decor or activity room is shown it still returns the base
	/// room placed before it.
	/// </summary>
	public type GetRoom()
	{
		return temproomType;
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
