/*
 * Turns presses on the avatar's eye and body colliders into taps, upward swipes and
 * hold-to-tickle. Update raycasts on press to remember which collider was hit and when; on release
 * it tests for an upward swipe (FingerUp), ends any tickle, and, if released over the same
 * collider, treats a short press as a tap; holding over 0.5 s calls TickleStart. Gestures call
 * AnimController.AnimCtrl for animations, the energy controllers for energy changes and
 * ControlBubbles for sick or tired bubbles, gated by ConstSet flags. Per-press state (fingerDown,
 * tickleStart, oneBubbleAtATime) is reset on every release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AvatarHitDetector : MonoBehaviour {
    public Transform EnergyController;
    public Transform BubbleControler;
    /// <summary>
    /// World position of the press at depth 10; the swipe and tap tests compare the release's y
    /// with it.
    /// </summary>
    Vector3 posClickDown = new Vector3 (0f,0f,0f);
    /// <summary>
    /// Time of the press; TickleStart also moves it forward, which spaces repeated tickle calls.
    /// </summary>
    private float time;
    /// <summary>
    /// Time and count of recent quick body taps, used to detect four rapid taps.
    /// </summary>
    private float hittime;
    private int  hitcounter;
    /// <summary>
    /// Last time petting added energy, limiting that to once per second.
    /// </summary>
    private float tickleStartTime;
    private bool fingerDown;
    private bool tickleStart;
    public Transform ColliderEyeL;
    public Transform ColliderEyeR;
    public Transform ColliderBody;
    /// <summary>
    /// Collider hit on press; a tap counts only if the release ray hits the same one, and it stays
    /// null when the press missed all three.
    /// </summary>
    Transform tempTransform;
    /// <summary>
    /// Lets a sick or tired bubble show at most once per press.
    /// </summary>
    private bool oneBubbleAtATime = true;
    void OnEnable()
    {
        
        // Sleeping shows the sleep animation; otherwise sounds stop and the animation resets. A
        // tickle still marked from before is ended so laughter does not continue.
        if (ConstSet.isSleeping)
        {
            AnimController.AnimCtrl.PlaySleepAnimation();
        }
        else
        {

            if (SoundController.sc != null)
            {
                SoundController.sc.StopSounds();
            }
            if (AnimController.AnimCtrl != null)
            {
                AnimController.AnimCtrl.ResetAnim();
            }
        }
        fingerDown = false;
        if (tickleStart)
        {
            tickleStart = false;
            AnimController.AnimCtrl.StopLaughter();
        }

    }
    void OnDisable()
    {
        // Cancels the pending return to default and hides the listening trigger while the avatar
        // is hidden.
        fingerDown = false;
        if (AnimController.AnimCtrl != null)
        {
            AnimController.AnimCtrl.StopWaiting();
            AnimController.AnimCtrl.ForbidListening();
        }
    }
    void ClickDownEyeL()
    {
        time = Time.time;
    }
    void ClickDownEyeR()
    {
        time = Time.time;
    }
    void ClickDownBody()
    {
        time = Time.time;
    }

    // This function is starting functions when we click on certain colliders, plays animations only if clickaction lasted for 0.2 sec
    void ClickedUpEyeL()
    {
        // Eye tap: under 0.2 s and not tickling; while sleeping the wink-sleep variant plays.
        if (Time.time - time < 0.2f && !tickleStart)
        {
            if (!ConstSet.isSleeping)
            {
                AnimController.AnimCtrl.PlayWinkLeft();
            }
            else
            {
               
                AnimController.AnimCtrl.PlayWinkSleepLeft();
            }


        }
    }
    void ClickedUpEyeR()
    {
        if (Time.time - time < 0.2f && !tickleStart)
        {
            if (!ConstSet.isSleeping)
            {
                AnimController.AnimCtrl.PlayWinkRight();
            }
            else
            {
               
                AnimController.AnimCtrl.PlayWinkSleepRight();
            }
        }
    }
    void ClickedUpBody(Vector3 pos)
    {
        // Body tap: under 0.2 s, awake, and moved less than 0.5 world units upward; larger upward
        // moves are swipes handled by FingerUp.
        if (Time.time - time < 0.2f && !ConstSet.isSleeping)
        {
            if (pos.y - posClickDown.y < 0.5f)// y value must be smaller so we ensure there was no tickle gesture in case no tickle then we act like click on eyes
            {
                if (!tickleStart)
                {
                    // A tap within 2 s of the last counted tap adds to the count; a slower tap
                    // resets it to 0 without counting. Example: taps at 0, 1, 2 and 3 s give
                    // counts 1 to 4, so the fourth starts PissOff; after a 3 s gap the count drops
                    // to 0.
                    if (hittime + 2f > Time.time || hitcounter == 0)
                    {

                        hittime = Time.time;
                        hitcounter++;
                    }
                    else
                    {
                        hittime = 0;
                        hitcounter = 0;
                    }
                    if (hitcounter > 3)
                    {
                        AnimController.AnimCtrl.PlayHitAnim();
                        hitcounter = 0;
                        hittime = 0;
                        StopCoroutine("PissOff");
                        StartCoroutine("PissOff");
                    }
                    else
                    {
                        // Every qualifying tap plays the hit clip.
                        AnimController.AnimCtrl.PlayHitAnim();
                    }
                }
            }
        }
    }
    void TickleStart()// to begin tickle we call this function 
    {
        // In the tutorial each call reports petting and adds 5 energy through
        // EnergyControllerTutorial; resetting time makes the next hold-triggered call wait another
        // 0.5 s.
        if (EnergyControllerTutorial.isTutorial)
        {
            time = Time.time;
            EnergyController.GetComponent<EnergyControllerTutorial>().PettingStarted();
            EnergyController.GetComponent<EnergyControllerTutorial>().ChangeEnergyLivingRoom(5);
        }
        if (!ConstSet.isSleeping)
        {
            if(!ConstSet.isTired && !ConstSet.isSick)
            {
                // Outside the tutorial petting adds 1 energy at most once per second; since time
                // is reset below, calls come about every 0.5 s, so roughly every other call adds
                // energy.
                if (tickleStartTime + 1.0f < Time.time && !EnergyControllerTutorial.isTutorial)
                {
                    tickleStartTime = Time.time;
                    EnergyController.GetComponent<EnergyController>().ChangeEnergyLivingRoom(1);
                }
                else
                {

                }
                if (!tickleStart)
                {//this part is weird - tickle function actively sets tickle start on or off when we have call backs like this buggy variable tickleStart keeps track on tickle in progress return true no help but this functions so be it
                }
                AnimController.AnimCtrl.PlayLaughterAnim();
                time = Time.time;
                tickleStart = true;
            }
            else
            {
                // A sick or tired avatar does not laugh; it shows one bubble per press, sick
                // taking precedence.
                if (ConstSet.isSick && oneBubbleAtATime)
                {
                    oneBubbleAtATime = false;
                    BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Sick);
                }
                else if (ConstSet.isTired && oneBubbleAtATime)
                {
                    oneBubbleAtATime = false;
                    BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Tired);
                }

            }



        }
    }
    void EndTickle()
    {
        // On release after a tickle: the tutorial only reports the end of petting; otherwise a
        // sick or tired bubble may show and laughter stops.
        if (EnergyControllerTutorial.isTutorial)
        {
            EnergyController.GetComponent<EnergyControllerTutorial>().PettingEnded();
        }
        else
        {
            if (!ConstSet.isSleeping)
            {
                if (!ConstSet.isTired && !ConstSet.isSick)
                {
                    if (EnergyControllerTutorial.isTutorial)
                    {
                        EnergyController.GetComponent<EnergyControllerTutorial>().PettingEnded();
                        tickleStart = false;
                    }
                    else
                    {

                    }
                }
                else
                {
                    if (ConstSet.isSick && oneBubbleAtATime)
                    {
                        oneBubbleAtATime = false;
                        BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Sick);
                    }
                    else if (ConstSet.isTired && oneBubbleAtATime)
                    {
                        oneBubbleAtATime = false;
                        BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Tired);
                    }
                }

            }
            if (!EnergyControllerTutorial.isTutorial)
            {
                AnimController.AnimCtrl.StopLaughter();
            }
        }

    }
    /// <summary>
    /// Stopped before restarting, so a new burst of taps moves the pissed-off clip to 1 s after the
    /// latest burst.
    /// </summary>
    IEnumerator PissOff ()
    {
        yield return new WaitForSeconds(1);
        AnimController.AnimCtrl.PlayPissedOffAnim();
    }
    void FingerUp(Vector3 pos)// on finger up we consider we are enough far from click down gesture and time limit to trigger this function https://docs.unity3d.com/ScriptReference/RaycastHit-point.html use this link for reference
    {
     
        // Upward swipe: more than 0.5 world units above the press, between 0.1 and 0.7 s after
        // time, and awake. Outside the tutorial a healthy avatar gains 5 energy and plays a spring
        // clip.
        if (pos.y - posClickDown.y > 0.5f && Time.time - time < 0.7f && Time.time - time > 0.1f && !ConstSet.isSleeping)
        {
        
            if (!ConstSet.isTired && !ConstSet.isSick)
            {
                if (EnergyControllerTutorial.isTutorial)
                {
                }
                else
                {
                    EnergyController.GetComponent<EnergyController>().ChangeEnergyLivingRoom(5);
                    AnimController.AnimCtrl.PlaySpringAnim();
                }
            }
            else
            {
                if (ConstSet.isSick && oneBubbleAtATime)
                {
                    oneBubbleAtATime = false;
                    BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Sick);
                }
                else if (ConstSet.isTired && oneBubbleAtATime)
                {
                    oneBubbleAtATime = false;
                    BubbleControler.GetComponent<ControlBubbles>().ShowBubble(ControlBubbles.type.Tired);
                }
            }
            
        }
    }
    void Update()  //https://docs.unity3d.com/ScriptReference/RaycastHit-point.html
    {

        // posClickDown uses depth 10 so press and release positions are compared on the same
        // plane.
        if (Input.GetMouseButtonDown(0))
        {
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == ColliderEyeL)
                {
                    tempTransform = ColliderEyeL;
                    fingerDown = true;
                    posClickDown = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
                    ClickDownEyeL();

                }
                if (hit.transform == ColliderEyeR)
                {
                    tempTransform = ColliderEyeR;
                    fingerDown = true;
                    posClickDown = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
                    ClickDownEyeR();

                }
                if (hit.transform == ColliderBody)
                {
                    tempTransform = ColliderBody;
                    fingerDown = true;
                    posClickDown = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
                    ClickDownBody();

                }
            }

        }
        if (Input.GetMouseButtonUp(0))
        {
            //this function is used to check which collider was init on pointer down and after only if no tickle happened to identify click
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The swipe test runs for any press that started on a collider, before the tap test
            // below.
            if (fingerDown)
            {
                FingerUp(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)));
                fingerDown = false;
                if (tickleStart)
                {

                    EndTickle();
                }
            }
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // A tap counts only when released over the collider that was pressed; releasing
                // over another collider or nothing does nothing.
                if (hit.transform == tempTransform)//if we did not trigger tclick ray cast will do it if we did not the same check above will trigger it
                {
                   

                    if (hit.transform == ColliderEyeL)
                    {
                        ClickedUpEyeL();

                    }
                    if (hit.transform == ColliderEyeR)
                    {
                        ClickedUpEyeR();

                    }
                    if (hit.transform == ColliderBody)
                    {
                        ClickedUpBody(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)));
                    }

                }
                
            }
            // Cleared after the tap handlers, which read tickleStart, so every press starts fresh.
            tickleStart = false;
            oneBubbleAtATime = true;
        }
        // Once the press has lasted over 0.5 s since time, TickleStart is called; when it resets
        // time, the next call waits another 0.5 s, otherwise it runs every frame.
        if (fingerDown)
        {
            // for this to work on screen bulb has to start from down in and go up this is just function for tickle and a few cases of eyes 
            if (time + 0.5f < Time.time) 
            { // Time is in seconds, 0.5s is the minimum that its considered a "hold" not a "click"
				TickleStart();
			}
        }
    }
}
