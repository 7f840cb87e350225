/*
 * Unity component whose only method, RoomDecor, has an empty body.
 */
using UnityEngine;

public class BedRoomInterface : MonoBehaviour
{
    public void RoomDecor()
    {
       
    }
}
