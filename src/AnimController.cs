/*
 * Drives the character's Animator through one integer parameter, "idAnim", whose value is an index
 * into animArray, and picks which clip plays from the shared ConstSet state flags. A request goes
 * PlayAnimation → PlayAnimationEnum coroutine → PlayRealAnimaciju, which sets idAnim, arms the
 * Wait coroutine that returns to PlayDefaultAnimation after the clip's length, and schedules the
 * clip's sound. PlayDefaultAnimation chooses the idle or mood clip and, on every second qualifying
 * call, enables the listening trigger; ForbidListening holds that off for one call. One instance
 * is reached through the static AnimCtrl, and coroutines are started and stopped by name, so those
 * strings must match the method names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimController : MonoBehaviour {



	/// <summary>
	/// Position matters: each element's array index is also the idAnim value sent to the Animator,
	/// so the Animator's transitions must use the same numbering.
	/// </summary>
	public Animacija[] animArray;


	public Animator animChar;
	/// <summary>
	/// Enabled by PlayDefaultAnimation to arm listening and disabled by ForbidListening; Start
	/// overwrites any Inspector value with the first child.
	/// </summary>
	public GameObject obj4Listening;

	private int animIndex;

	private bool animChange = false;

	/// <summary>
	/// Set from the current clip's blockClick in PlayRealAnimaciju.
	/// </summary>
	private bool clickBlockBool = false;
	private bool playingNonDefaultAnim;//to keep track of non default played animations so that character does not listen during them
    /// <summary>
    /// Counts PlayDefaultAnimation calls that pass the listening conditions; only even counts can
    /// enable the trigger, e.g. counts 1 and 3 do nothing, 2 and 4 may enable it.
    /// </summary>
    private int listeningIdle = 0;
    /// <summary>
    /// Set by ForbidListening and cleared at the end of every PlayDefaultAnimation, so it blocks
    /// the listening trigger for exactly the next default-animation call.
    /// </summary>
    private bool blockListening = false;
    /// <summary>
    /// Compared with idAnim in CheckSuccessiveAnims; ResetAnim sets it to -1.
    /// </summary>
    private int momentaryIndex = -1;
	/// <summary>
	/// Time.time before which the next step of a hungry, dirty, tired or bored sequence may not
	/// start; each step sets it to now plus the chosen clip's animLength.
	/// </summary>
	private float timeForSuccessiveAnims;
	/// <summary>
	/// When true, the next PlayDefaultAnimation skips the listening section entirely, so returning
	/// from listening neither re-arms listening nor advances listeningIdle.
	/// </summary>
	private bool fromListening = false;
	/// <summary>
	/// Keeps PlaySleepAnimation from replacing a wink-sleep clip with clip 18 until Wait clears it.
	/// </summary>
	private bool startedWinkSleep = false;
	/// <summary>
	/// Starts at 6 so the first play of sleepy clip 15 plays its sound; after that the sound plays
	/// on every seventh play.
	/// </summary>
	private int counterforSleepyAnim = 6;
	/// <summary>
	/// 0 means no laughter in progress; 1 or 2 records which laughter clip was chosen so the same
	/// one repeats until StopLaughter.
	/// </summary>
	private int laughterStartedindex;
	/// <summary>
	/// Clip last requested; PlayAnimationEnum compares against it to detect a request for the clip
	/// already showing.
	/// </summary>
	private int momentaryAnim;
	private float soundLatency = 0;

    /// <summary>
    /// Singleton reference set in Awake; other components call animations through it.
    /// </summary>
    public static AnimController AnimCtrl;
    public GameObject listenBubble;
    /// <summary>
    /// Flipped on each tutorial play of clip 9, so that clip's looping sound starts only on
    /// alternate plays.
    /// </summary>
    private bool zakrpa_da_ne_rove_stalno_u_tut = true;

    #region
    /// <summary>
    /// The first instance claims AnimCtrl; any later instance destroys its own GameObject, so only
    /// one controller drives the character.
    /// </summary>
    private void Awake()
    {
        if (AnimCtrl == null)
        {
            AnimCtrl = this;
        }
        else if (AnimCtrl != this)
        {
            Destroy(gameObject);
        }
    }
    public void ActivateListenBubble()
    {
        listenBubble.SetActive(true);
    }
    public void DeactivateListenBubble()
    {
        listenBubble.SetActive(false);
    }
    #endregion 

    void Start()
    {
        // Animator and bubble come from MediatorAnimatorController on the main camera, replacing
        // Inspector values; Camera.main must carry that component when Start runs.
        animChar = Camera.main.GetComponent<MediatorAnimatorController>().animCharacter;
        listenBubble = Camera.main.GetComponent<MediatorAnimatorController>().listenBubble;
        obj4Listening = transform.GetChild(0).gameObject;// the first child game object holds the trigger for listening
    }

    /// <summary>
    /// Sets momentaryIndex to -1 and replays the default or mood clip; used when the avatar is
    /// shown again and when laughter ends.
    /// </summary>
    public void ResetAnim()
    {
        momentaryIndex = -1;
        PlayDefaultAnimation();
    }
    private bool CheckSuccessiveAnims()
    {
        // Returns true only when the Animator's idAnim already equals momentaryIndex; otherwise it
        // copies the Animator's current idAnim into momentaryAnim, so the repeat check in
        // PlayAnimationEnum compares against what is really showing, and returns false.
        if(momentaryIndex != animChar.GetInteger("idAnim"))
        {
			momentaryAnim = animChar.GetInteger("idAnim");
			return false;
        }
        else
        {
			return true;
        }
    }

    //This function plays a defaul animation of the character playing random ones which are not specified to be e.g. hungry from the array of animations here we choose what basic character does when is in in idle state
    public void PlayDefaultAnimation()
	{

		// Clip selection runs only when CheckSuccessiveAnims returns false; the listening section
		// below runs either way. Priority is sleeping, sick, hungry, dirty, tired, bored, then
		// plain idle 0.
		if (!CheckSuccessiveAnims())
		{
            if (ConstSet.isSleeping)
            {
                PlaySleepAnimation();
            }
            else if(ConstSet.isSick)
            {
                
                // Every branch that plays a waking clip stops a pending Sleep coroutine, which
                // would otherwise switch to clip 18 on top of the new clip.
                StopCoroutine("Sleep");
                PlayAnimation(1);

            }
            else if (ConstSet.isHungry && timeForSuccessiveAnims < Time.time)
            {
                // Hungry cycle: clips 7, 25, 25, 8, 25, 25, then index 5 wraps to 0 and the cycle
                // restarts.
                if (ConstSet.hungryAnimIndex == 0)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 1;
                    PlayAnimation(7);
                    timeForSuccessiveAnims = Time.time + animArray[7].animLength;
                }
                else if (ConstSet.hungryAnimIndex == 1)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 2;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.hungryAnimIndex == 2)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 3;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.hungryAnimIndex == 3)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 4;
                    PlayAnimation(8);
                    timeForSuccessiveAnims = Time.time + animArray[8].animLength;
                }
                else if (ConstSet.hungryAnimIndex == 4)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 5;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.hungryAnimIndex == 5)
                {
                    StopCoroutine("Sleep");
                    ConstSet.hungryAnimIndex = 0;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }

            }
            else if (ConstSet.isDirty && timeForSuccessiveAnims < Time.time)
            {
                    StopCoroutine("Sleep");
                    PlayAnimation(25);
                Debug.Log("fali animacija kad je prljav");
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
            }
            else if (ConstSet.isTired && timeForSuccessiveAnims < Time.time)
            {

                // Tired cycle: clips 15, 25, 25, then the index wraps to 0.
                if (ConstSet.tiredAnimIndex == 0)
                {
                    StopCoroutine("Sleep");
                    ConstSet.tiredAnimIndex = 1;
                    PlayAnimation(15);
                    timeForSuccessiveAnims = Time.time + animArray[15].animLength;
                }
                else if (ConstSet.tiredAnimIndex == 1)
                {
                    StopCoroutine("Sleep");
                    ConstSet.tiredAnimIndex = 2;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.tiredAnimIndex == 2)
                {
                    StopCoroutine("Sleep");
                    ConstSet.tiredAnimIndex = 0;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }

            }
            else if (ConstSet.isBored && timeForSuccessiveAnims < Time.time)
            {

                // Bored cycle: clips 25, 2, 25, 25, 3, 25, then the index wraps to 0.
                if (ConstSet.boredAnimIndex == 0)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 1;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.boredAnimIndex == 1)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 2;
                    PlayAnimation(2);
                    timeForSuccessiveAnims = Time.time + animArray[2].animLength;
                }
                else if (ConstSet.boredAnimIndex == 2)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 3;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.boredAnimIndex == 3)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 4;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }
                else if (ConstSet.boredAnimIndex == 4)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 5;
                    PlayAnimation(3);
                    timeForSuccessiveAnims = Time.time + animArray[3].animLength;
                }
                else if (ConstSet.boredAnimIndex == 5)
                {
                    StopCoroutine("Sleep");
                    ConstSet.boredAnimIndex = 0;
                    PlayAnimation(25);
                    timeForSuccessiveAnims = Time.time + animArray[25].animLength;
                }

            }
            else
            {
				StopCoroutine("Sleep");
				PlayAnimation(0);
			}
			
		}

            // Listening is considered only when awake, not returning from listening, with no
            // fullscreen view or dialog open, and in a room index below 4.
            if (!ConstSet.isSleeping && !fromListening && !ConstSet.fullScreenActive && !ConstSet.dialogActive && ConstSet.activeRoomIndex < 4)
            {

            // The count advances even when blockListening is set, so a forbidden call still shifts
            // which later call lands on an even count.
            listeningIdle++;
            if (!blockListening)
            {
                if (listeningIdle %2 == 0)
                {
                    if (!ConstSet.bubbleOn)
                    {
                        Debug.Log("jos jedna provera i slusanje se aktivira");
                        // Also requires no tutorial, sound switched off in SoundController, and
                        // the character active in the hierarchy.
                        if (!EnergyControllerTutorial.isTutorial && !SoundController.sc.soundOn && animChar.transform.gameObject.activeInHierarchy)
                        {
                            obj4Listening.SetActive(true);
                        }
                    }
                    else
                    {
                    }
                  
                }
                else
                {
                }
               
            }
            else
            {

            }
        }
        else
        {
        }
        // Both flags are one-shot: they affect only the call that follows their being set.
        fromListening = false;
        blockListening = false;
    }
    /// <summary>
    /// Lets the default clip resume when listening ends without re-arming listening in the same
    /// call.
    /// </summary>
    public void PlayDefaultAnimationFromListening()
    {
        fromListening = true;
        PlayDefaultAnimation();
    }
    public void ForbidListening()
    {
        // Hides the trigger at once and blocks re-arming for the next default-animation call; the
        // null check covers calls made before Start assigns obj4Listening.
        blockListening = true;
        if (obj4Listening != null)
        {
            obj4Listening.SetActive(false);
        }
    }
    public void PlaySleepAnimation()
    {
        // goneToSleep is one-shot: the first call after falling asleep runs Sleep (clip 14, then
        // 18 two seconds later); later calls only keep idAnim at 18, unless a wink-sleep clip is
        // playing.
        if (ConstSet.goneToSleep)
        {
            ForbidListening();
            ConstSet.goneToSleep = false;
            StopCoroutine("Sleep");
            StartCoroutine("Sleep");
        }
        else
        {
            ForbidListening();
            if (animChar.GetInteger("idAnim") != 18 && !startedWinkSleep)
            {
                animChar.SetInteger("idAnim", 18);
            }
        }
    }

    /// <summary>
    /// Started by name so StopCoroutine("Sleep") in PlayDefaultAnimation can cancel the switch to
    /// 18 when the character wakes.
    /// </summary>
    IEnumerator Sleep ()
    {
        AnimCtrl.PlayAnimation(14);
        yield return new WaitForSeconds(2f);
        AnimCtrl.PlayAnimation(18);

    }

    public void PlayWinkSleepLeft ()
    {
        // Calls PlayRealAnimaciju directly, bypassing PlayAnimationEnum's gate and leaving
        // momentaryAnim unchanged; startedWinkSleep holds off clip 18 until Wait returns to
        // default.
        ForbidListening();
        startedWinkSleep = true;
        AnimCtrl.PlayRealAnimaciju(22);
    }
    public void PlayWinkSleepRight()
    {
        ForbidListening();
        startedWinkSleep = true;
        AnimCtrl.PlayRealAnimaciju(21);
    }

    public void PlayEatAnimation()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(4);
    }
    public void PlayNotHungryAnimation()
    {
        AnimCtrl.PlayAnimation(11);
    }
    public void PlayShitAnimation()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(13);
    }
    public void StopShitAnimation()
    {
        // Clears the non-default flag first; otherwise PlayAnimationEnum would drop the
        // basic-state clip that PlayDefaultAnimation requests.
        playingNonDefaultAnim = false;
        AnimCtrl.PlayDefaultAnimation();
    }
    public void PlayWinkLeft()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(20);
    }
    public void PlayWinkRight()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(16);
    }
    public void PlayHitAnim()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(6);

    }
    public void PlayPissedOffAnim()
    {
        ForbidListening();
        AnimCtrl.PlayAnimation(12);

    }
    public void PlaySpringAnim()
    {
        ForbidListening();
        // Picks uniformly among five clips: 17, 26, 27 and two chosen by screen ratio, e.g. ratio
        // _9_16 gives {17, 26, 27, 28, 29}. For an unlisted ratio the last two stay 0, so idle 0
        // is picked two times in five.
        int[] animIndexes = { 17,26,27,0,0 };
        if (ConstSet.myRatio == ConstSet.Ratio._9_16)
        {
            animIndexes[3] = 28;
            animIndexes[4] = 29;
        }
        else if (ConstSet.myRatio == ConstSet.Ratio._9_15)
        {
            animIndexes[3] = 30;
            animIndexes[4] = 31;
        }
        else if (ConstSet.myRatio == ConstSet.Ratio._10_16)
        {
            animIndexes[3] = 32;
            animIndexes[4] = 33;
        }
        else if (ConstSet.myRatio == ConstSet.Ratio._10_15)
        {
            animIndexes[3] = 34;
            animIndexes[4] = 35;
        }
        else if (ConstSet.myRatio == ConstSet.Ratio._3_4)
        {
            animIndexes[3] = 36;
            animIndexes[4] = 37;
        }



        // Random.Range with ints excludes the upper bound, giving indexes 0 to 4.
        int randomPick = animIndexes[Random.Range(0, animIndexes.Length)];
        AnimCtrl.PlayAnimation(randomPick);

    }
    public void PlayLaughterAnim()// This function shows both animations of laughter
    {
        ForbidListening();
        // The first call after StopLaughter picks clip 9 or 10 with equal chance; later calls
        // repeat that choice until StopLaughter resets laughterStartedindex.
        if (laughterStartedindex == 0)
        {
            if (Random.Range(0, 2) == 0)
            {
                laughterStartedindex = 1;
                PlayLaughterAnim1();
            }
            else
            {
                laughterStartedindex = 2;
                PlayLaughterAnim2();
            }
        }
        else if (laughterStartedindex == 1)
        {
            PlayLaughterAnim1();
        }
        else
        {
            PlayLaughterAnim2();
        }
    }
    public void PlayLaughterAnim1()//This function shows the first animation on laughter
    {
        // Requesting only when idAnim differs keeps repeated tickle calls from restarting the clip
        // that is already on.
        if (animChar.GetInteger("idAnim") != 9)
        {
			AnimCtrl.PlayAnimation(9);
        }
        else
        {

        }
    }
    public void PlayLaughterAnim2()//This function shows the second animation on laughter
    {
        if (animChar.GetInteger("idAnim") != 10)
        {
			AnimCtrl.PlayAnimation(10);
        }
        else
        {

        }
    }

    public void StopLaughter()
    {
		// Clears the laughter choice, stops looping sound 10 and forces idAnim to 0 before
		// returning to default. ResetAnim already calls PlayDefaultAnimation, so default runs
		// twice: the first call uses up the block set by ForbidListening during laughter, and the
		// second may arm listening.
		laughterStartedindex = 0;
		SoundController.sc.StopLoopSound(10);
		animChar.SetInteger("idAnim",0);
		ResetAnim();// this part is weird so parametar which is turning listeningOn vanishes from animator so on every laughter end we need to reinitiate it via this function
        PlayDefaultAnimation();
    }
    public void StopWaiting()
    {
        // Cancels a pending return to default, e.g. when the avatar is disabled mid-clip.
        StopCoroutine("Wait");
    }

    // this function is required so on eacb new play of a new animation we go through it.
    public void PlayAnimation(int animIndex)// 0 idle 1 sick 2 lookAround 3 yawn 4 eat
    {
        
		ActivateObjectsForAnimations(animIndex);
	}
    private void ActivateObjectsForAnimations (int animIndex)
    {
		// Each request runs as its own coroutine, so several can be in flight and each ends by
		// setting idAnim.
		StartCoroutine("PlayAnimationEnum",animIndex);
	}
	IEnumerator PlayAnimationEnum(int animIndex)
    {
        // preventing successive animations

		int specificAnim1 = 999;
		int specificAnim2 = 999;
		int specificAnim3 = 999;
		int specificMomentAnim1 = 999;
		int specificMomentAnim2 = 999;
		int specificMomentAnim3 = 999;
		int emptyidleAnimIndex = 24;
		// While a non-basic clip runs, requests for basic-state clips are dropped; Wait clears
		// playingNonDefaultAnim when the clip ends so default playback resumes.
		if(playingNonDefaultAnim && animArray[animIndex].basicStateAnim)
        {

        }
        else
        {
			if (!animArray[animIndex].basicStateAnim)
			{
				playingNonDefaultAnim = true;
			}
			else
			{
				playingNonDefaultAnim = false;
			}
			// For a request of the clip already showing, idAnim is set to empty idle 24 for a
			// short wait, so the Animator passes through 24 before the same index is set again.
			if (animIndex == momentaryAnim)
			{
				yield return new WaitForEndOfFrame();
				yield return new WaitForEndOfFrame();
				animChar.SetInteger("idAnim", emptyidleAnimIndex);
				yield return new WaitForSeconds(0.001f);
			}
			else if (animIndex == specificAnim1 || animIndex == specificAnim2 || animIndex == specificAnim3)
			{
				if (momentaryAnim == specificMomentAnim1 || momentaryAnim == specificMomentAnim2 || momentaryAnim == specificMomentAnim3)
				{
					yield return new WaitForEndOfFrame();
					yield return new WaitForEndOfFrame();
					animChar.SetInteger("idAnim", emptyidleAnimIndex);
					yield return new WaitForSeconds(0.1f);
				}
				else
				{

				}
			}
			else
			{

			}
			momentaryAnim = animIndex;
			PlayRealAnimaciju(animIndex);
		}
	}

    public void PlayRealAnimaciju (int animIndex)
    {
		// Any clip, basic or not, becomes current here. Restarting Wait with the clip length means
		// only the latest clip's timer returns to default.
		clickBlockBool = animArray[animIndex].blockClick;
		if (animArray[animIndex].returningToIdle)
		{
			StopCoroutine("Wait");
			StartCoroutine("Wait", animArray[animIndex].animLength);
		}
		// A pending sound from the previous clip is cancelled even when the new clip has no sound.
		StopCoroutine("PlaySoundWithLatency");
		if (animArray[animIndex].gotSound)
		{
			soundLatency = animArray[animIndex].soundLatency;
			StartCoroutine("PlaySoundWithLatency", animIndex);// this will also start soundIndex with a certain animation
		}
		Debug.Log("PUSTA ANIMACIJU : " + animArray[animIndex].animName);
		animChar.SetInteger("idAnim", animIndex);

	}
	IEnumerator Wait(float animLength)
	{
		// After the clip length, clears the non-default and wink-sleep flags, then picks the next
		// default clip, which continues the mood sequences.
		yield return new WaitForSeconds(animLength);
		playingNonDefaultAnim = false;
		startedWinkSleep = false;
		PlayDefaultAnimation();

	}
	IEnumerator PlaySoundWithLatency(int animIndex)
	{
		// Waits the clip's own soundLatency. Clips 15, 9 and 10 have special sound rules; every
		// other clip plays its sound once if the character is active.
		yield return new WaitForSeconds(animArray[animIndex].soundLatency);
		soundLatency = 0;
		if(animIndex != 15 && animIndex != 9 && animIndex != 10)
        {
            if (animChar.transform.gameObject.activeInHierarchy)
            {
                SoundController.sc.PlaySound(animArray[animIndex].soundIndex);
            }
        }
        else if (animIndex == 15)
        {
            // Example: the counter starts at 6, so the first play reaches 7, plays and resets to
            // 0; plays two to seven count 1 to 6 silently and the eighth plays again.
            counterforSleepyAnim++;

            if (counterforSleepyAnim == 7)
            {
                counterforSleepyAnim = 0;
                if (animChar.transform.gameObject.activeInHierarchy)
                {
                    SoundController.sc.PlaySound(animArray[animIndex].soundIndex);
                }
            }
            else { }

        }
        else if (animIndex == 9 || animIndex == 10)
        {
            if (animChar.transform.gameObject.activeInHierarchy)
            {
                // Laughter replaces other character sounds with a loop. In the tutorial clip 9
                // starts its loop only on alternate plays, controlled by
                // zakrpa_da_ne_rove_stalno_u_tut; clip 10 and all non-tutorial plays always start
                // it.
                SoundController.sc.StopCharacterSounds();
                if (animIndex == 9 && EnergyControllerTutorial.isTutorial && zakrpa_da_ne_rove_stalno_u_tut)
                {
                    SoundController.sc.PlayLoopSound(animArray[animIndex].soundIndex);
                    zakrpa_da_ne_rove_stalno_u_tut = !zakrpa_da_ne_rove_stalno_u_tut;
                }
                else if (animIndex == 9 && EnergyControllerTutorial.isTutorial)
                {
                    zakrpa_da_ne_rove_stalno_u_tut = !zakrpa_da_ne_rove_stalno_u_tut;
                }
                else if (EnergyControllerTutorial.isTutorial)
                {
                    SoundController.sc.PlayLoopSound(animArray[animIndex].soundIndex);
                }
                else if (!EnergyControllerTutorial.isTutorial)
                {
                    SoundController.sc.PlayLoopSound(animArray[animIndex].soundIndex);
                }
            }
        }
    }


    //this array keeps track of all animations avaliable

    [System.Serializable]
	public class Animacija// This is how each animation is implemented in array of class
	{
		/// <summary>
		/// Serializable so animArray is edited in the Inspector. animLength is in seconds and
		/// drives both Wait and the mood-sequence timer; soundIndex and soundLatency are used only
		/// when gotSound is true; basicStateAnim marks clips that a running non-basic clip keeps
		/// from playing.
		/// </summary>
		public string animName;
		public int animIndex;
		public float animLength;
		public bool multipleAnimBool = true;
		public bool blockClick = true;
		/// <summary>
		/// When false, no Wait is armed, so the clip stays until another request replaces it.
		/// </summary>
		public bool returningToIdle = true;
		public bool gotSound = false;
		public int soundIndex;
		public float soundLatency = 0;
		public bool basicStateAnim;
	}
}
