/*
 * Shows one need bubble (a value of type) for the character, at most once every five seconds and
 * only while no tutorial, dialog, active Obj4Listening or ConstSet.takingAShit state blocks it.
 * Clicking a bubble routes through ControlFlow to a room or to the mini games. ShowBubble first
 * hides every bubble, then moves all of them to a spot that SetBubblesPosition picks from the
 * current room and ConstSet.size, and turns on only the requested one. ConstSet.bubbleOn is shared
 * state: ShowBubble sets it and HideAllBubbles clears it.
 */
using UnityEngine;
using System.Collections;

public class ControlBubbles : MonoBehaviour {

    /// <summary>
    /// Each value is cast to int to index Bubbles, so Bubbles must follow this order (Borred 0,
    /// Piss 1, Sick 2, Hungry 3, Tired 4) and hold at least five entries.
    /// </summary>
    public enum type
    {
        Borred,
        Piss,
        Sick,
        Hungry,
        Tired
    };

    public GameObject[] Bubbles;
    public GameObject Obj4Listening;

    /// <summary>
    /// Earliest Time.time at which the next bubble may appear; ShowBubble moves it five seconds
    /// ahead each time it shows one.
    /// </summary>
    private float time;
    public Transform ControlAvatarPositionInRooms;

    /// <summary>
    /// Local positions for the bubbles, one per room and per ConstSet.size from 1 to 6;
    /// SetBubblesPosition picks one of them.
    /// </summary>
    public Vector3 posLiving1 = new Vector3(0,0,0);
    public Vector3 posLiving2 = new Vector3(0, 0, 0);
    public Vector3 posLiving3 = new Vector3(0, 0, 0);
    public Vector3 posLiving4 = new Vector3(-0, 0, 0);
    public Vector3 posLiving5 = new Vector3(0, 0, 0);
    public Vector3 posLiving6 = new Vector3(0, 0, 0);

    public Vector3 posKitchen1 = new Vector3(0, 0, 0);
    public Vector3 posKitchen2 = new Vector3(0, 0, 0);
    public Vector3 posKitchen3 = new Vector3(0, 0, 0);
    public Vector3 posKitchen4 = new Vector3(0, 0, 0);
    public Vector3 posKitchen5 = new Vector3(0, 0, 0);
    public Vector3 posKitchen6 = new Vector3(0, -0, 0);

    public Vector3 posBathroom1 = new Vector3(0, 0, 0);
    public Vector3 posBathroom2 = new Vector3(0, 0, 0);
    public Vector3 posBathroom3 = new Vector3(0, 0, 0);
    public Vector3 posBathroom4 = new Vector3(0, -0, 0);
    public Vector3 posBathroom5 = new Vector3(0, 0, 0);
    public Vector3 posBathroom6 = new Vector3(0, 0, 0);

    public Vector3 posBedroom1 = new Vector3(0, 0, 0);
    public Vector3 posBedroom2 = new Vector3(0, 0, 0);
    public Vector3 posBedroom3 = new Vector3(0, 0, 0);
    public Vector3 posBedroom4 = new Vector3(-0, 0, 0);
    public Vector3 posBedroom5 = new Vector3(0, 0, 0);
    public Vector3 posBedroom6 = new Vector3(0, 0, 0);

    public void ShowBubble(type Bubbletype)
    {
		// Any of these conditions drops the call entirely, and a dropped call does not move the
		// five-second timer.
		if (!EnergyControllerTutorial.isTutorial && !Obj4Listening.activeInHierarchy 
		    && !ConstSet.dialogActive 
		    && !ConstSet.takingAShit)
        {
	        
            // Rate limit: a bubble shown at Time.time 12 sets time to 17, and every call before
            // then is ignored, even one for a different type.
            if (time < Time.time)
            {
                time = Time.time+5;
                // Hiding first leaves only one bubble visible. bubbleOn is set after this call
                // because HideAllBubbles clears the flag.
                HideAllBubbles();
                ConstSet.bubbleOn = true;
                SoundController.sc.PlaySound(24);
                // Every bubble is moved to the same spot before the chosen one is turned on.
                SetBubblesPosition();
                // Each branch turns on Bubbles[(int)Bubbletype]; a value outside the five turns
                // nothing on.
                if (Bubbletype == type.Sick)
                {
                    Bubbles[(int)type.Sick].SetActive(true);
                }
                else if (Bubbletype == type.Hungry)
                {
                    Bubbles[(int)type.Hungry].SetActive(true);
                }
                else if (Bubbletype == type.Tired)
                {
                    Bubbles[(int)type.Tired].SetActive(true);
                }
                else if (Bubbletype == type.Piss)
                {
                    Bubbles[(int)type.Piss].SetActive(true);
                }
                else if (Bubbletype == type.Borred)
                {
                    Bubbles[(int)type.Borred].SetActive(true);
                }
                // The coroutine is started by name, so it is stopped first to keep at most one
                // copy running.
                StopCoroutine("PlaySoundBubble");
                StartCoroutine("PlaySoundBubble");
            }
        }

    }

    IEnumerator PlaySoundBubble()
    {
        yield return new WaitForSeconds(0.3f);
    }

    /// <summary>
    /// Deactivates every bubble and clears the shared bubbleOn flag; every entry of Bubbles must be
    /// assigned.
    /// </summary>
    public void HideAllBubbles()
    {
        for (int i = 0; i < Bubbles.Length; i++)
        {
            Bubbles[i].SetActive(false);
        }
        ConstSet.bubbleOn = false;
    }

    /// <summary>
    /// Routes a click to the matching handler; each handler plays the same close sound first.
    /// </summary>
    public void ClickedBubble(type bubbleType)
    {
        switch (bubbleType)
        {
            case type.Hungry:
                ClickedHungry();
                break;

            case type.Tired:
                ClickedTired();
                break;

            case type.Sick:
                ClickedSick();
                break;


            case type.Piss:
                ClickedPiss();
                break;

            case type.Borred:
                ClickedBorred();
                break;
        }
    }

    void ClickedHungry()
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
        // When activeRoomIndex is already 1, the switch is skipped and the click only plays the
        // sound.
        if (ConstSet.activeRoomIndex != 1)
        {
            Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().ActivateKitchen();
        }
    }

    void ClickedTired()
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
        // Same pattern: there is no switch when activeRoomIndex is already 3.
        if (ConstSet.activeRoomIndex != 3)
        {
            Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().ActivateBedRoom();
        }
    }

    void ClickedSick()
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
        // The event is sent only when an object named "Comunication" exists in the scene. Find
        // runs twice, once to test and once to send.
        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Ordinacija iz Bubble-a");
        }
        // This runs with no check of activeRoomIndex.
        Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().ActivateKitchen();

    }

    void ClickedPiss()
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);

        // Same pattern: there is no switch when activeRoomIndex is already 2.
        if (ConstSet.activeRoomIndex != 2)
        {
            Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().ActivateBathRoom();
        }
    }

    void ClickedBorred()
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);

        // While ConstSet.isSick is set, the click plays the sound and does nothing else.
        if (!ConstSet.isSick)
        {
            if (GameObject.Find("Comunication") != null)
            {
                GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Mini Games iz Bubble-a");
            }
            Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow.GetComponent<ControlFlow>().FullScreenMiniGames();
        }
    }

    /// <summary>
    /// Picks one local position from the avatar's room and ConstSet.size, then gives it to all
    /// bubbles, calling GetRoom again for each comparison. A room outside the four, or a size
    /// outside 1 to 6, leaves positionTo at zero. For example, Kitchen with size 3 gives
    /// posKitchen3, while size 7 gives (0,0,0).
    /// </summary>
    void SetBubblesPosition()
    {
        Vector3 positionTo = new Vector3(0,0,0);

        if(ControlAvatarPositionInRooms.GetComponent<ControlCharacterPositionInRooms>().GetRoom() == ControlCharacterPositionInRooms.type.LivingRoom)
        {
            switch(ConstSet.size)
            {
                case 1:
                    positionTo = posLiving1;
                    break;

                case 2:
                    positionTo = posLiving2;
                    break;

                case 3:
                    positionTo = posLiving3;
                    break;

                case 4:
                    positionTo = posLiving4;
                    break;

                case 5:
                    positionTo = posLiving5;
                    break;

                case 6:
                    positionTo = posLiving6;
                    break;
            }
        }
        else if(ControlAvatarPositionInRooms.GetComponent<ControlCharacterPositionInRooms>().GetRoom() == ControlCharacterPositionInRooms.type.Kitchen)
        {
            
            switch (ConstSet.size)
            {
                case 1:
                    positionTo = posKitchen1;
                    break;

                case 2:
                    positionTo = posKitchen2;
                    break;

                case 3:
                    positionTo = posKitchen3;
                    break;

                case 4:
                    positionTo = posKitchen4;
                    break;

                case 5:
                    positionTo = posKitchen5;
                    break;

                case 6:
                    positionTo = posKitchen6;
                    break;
            }
        }
        else if (ControlAvatarPositionInRooms.GetComponent<ControlCharacterPositionInRooms>().GetRoom() == ControlCharacterPositionInRooms.type.BathRoom)
        {

            switch (ConstSet.size)
            {
                case 1:
                    positionTo = posBathroom1;
                    break;

                case 2:
                    positionTo = posBathroom2;
                    break;

                case 3:
                    positionTo = posBathroom3;
                    break;

                case 4:
                    positionTo = posBathroom4;
                    break;

                case 5:
                    positionTo = posBathroom5;
                    break;

                case 6:
                    positionTo = posBathroom6;
                    break;
            }
        }
        else if (ControlAvatarPositionInRooms.GetComponent<ControlCharacterPositionInRooms>().GetRoom() == ControlCharacterPositionInRooms.type.BedRoom)
        {
            switch (ConstSet.size)
            {
                case 1:
                    positionTo = posBedroom1;
                    break;

                case 2:
                    positionTo = posBedroom2;
                    break;

                case 3:
                    positionTo = posBedroom3;
                    break;

                case 4:
                    positionTo = posBedroom4;
                    break;

                case 5:
                    positionTo = posBedroom5;
                    break;

                case 6:
                    positionTo = posBedroom6;
                    break;
            }
        }

        for(int i = 0;i < Bubbles.Length;i++)
        {
            Bubbles[i].transform.localPosition = positionTo;
        }

    }
}
