/*
 * Drives one decay spot on a tooth through its treatment. A colliding tool calls CollisionD or
 * ExitCollisionD with its index, which arms or clears one of four flags, and only the flag
 * matching Ctype can be armed. While DentistController.dentistMouseDown is set, Update advances
 * the armed treatment. Type0 fades the children to transparent, type2 tints them toward opaque
 * white, type3 shrinks the first child in a coroutine, and type1 finishes at once on contact. Each
 * treatment reports completion to DentistController through Finished1 to Finished4. On release,
 * Update stops the loop sounds, calls EndFix once through the shared static oneEndFix, and clears
 * all flags.
 */
using UnityEngine;
using System.Collections;

public class DCaries : MonoBehaviour
{
    /// <summary>
    /// The values match the index that DDevCol sends, so a tool only acts on a spot whose Ctype has
    /// the same number.
    /// </summary>
    public enum CariesType { type0 = 0, type1 = 1, type2 = 2, type3 = 3 }
    public CariesType Ctype;

    /// <summary>
    /// These are the armed flags for the four treatments; bool2 is cleared again at once by Fixed2
    /// and Update never reads it.
    /// </summary>
    bool bool1 = false, bool2 = false, bool3 = false, bool4 = false;
    public Transform dentistController;

    /// <summary>
    /// Arms a flag only when the index equals Ctype; a mismatched or out-of-range index does
    /// nothing, since there is no default case.
    /// </summary>
    public void CollisionD(int index)
    {
        switch (index)
        {
            case 0:
                if (Ctype == CariesType.type0)
                    StartCaries1();
                break;
            case 1:
                if (Ctype == CariesType.type1)
                    StartCaries2();
                break;
            case 2:
                if (Ctype == CariesType.type2)
                    StartCaries3();
                break;
            case 3:
                if (Ctype == CariesType.type3)
                    StartCaries4();
                break;
        }
    }

    /// <summary>
    /// Clears the flag for the index without checking Ctype, which is harmless because clearing an
    /// unset flag changes nothing.
    /// </summary>
    public void ExitCollisionD(int index)
    {
        switch (index)
        {
            case 0:
                EndCaries1();
                break;
            case 1:
                EndCaries2();
                break;
            case 2:
                EndCaries3();
                break;
            case 3:
                EndCaries4();
                break;
        }
    }

    void StartCaries1()
    {
        bool1 = true;
    }

    /// <summary>
    /// Type1 does not wait for the mouse or for Update; the fix runs on the first matching contact.
    /// </summary>
    void StartCaries2()
    {
        bool2 = true;
        Fixed2();
    }

    void StartCaries3()
    {
        bool3 = true;
    }

    void StartCaries4()
    {
        bool4 = true;
    }

    void EndCaries1()
    {
        bool1 = false;
    }

    void EndCaries2()
    {
        bool2 = false;
    }

    void EndCaries3()
    {
        bool3 = false;
    }

    void EndCaries4()
    {
        bool4 = false;
    }


    #region FIX FUNCTIONS
    /// <summary>
    /// Once Fixed1 has zeroed the alpha, Update keeps calling it every held frame, because alpha
    /// stays below 0.1, so this guard keeps Finished1 to one report.
    /// </summary>
    bool sentFixed1 = false;

    public void Fixed1()
    {
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        if (!sentFixed1)
        {
            sentFixed1 = true;
            dentistController.GetComponent<DentistController>().Finished1();
        }
    }

    /// <summary>
    /// Unlike Fixed1, this has no once-only flag: the colour stays above the threshold after the
    /// snap, so Finished3 is called on each held frame while bool3 stays set.
    /// </summary>
    public void Fixed3()
    {
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.white;
        dentistController.GetComponent<DentistController>().Finished3();
    }

    /// <summary>
    /// The Animator bool "scaleoff" acts as the once-only guard, so the sound, the animation and
    /// Finished2 happen only on the first call.
    /// </summary>
    public void Fixed2()
    {
        bool2 = false;
        if (!transform.GetComponent<Animator>().GetBool("scaleoff"))
        {
            SoundController.sc.PlaySound((int)SoundController.Sound.teeth_broken);
            transform.GetComponent<Animator>().SetBool("scaleoff", true);
            dentistController.GetComponent<DentistController>().Finished2();
        }
    }

    /// <summary>
    /// fixedCorStarted stops a second shrink coroutine from starting while one runs; fixed4 keeps
    /// Finished4 to a single report, even when OnDisable also tries.
    /// </summary>
    bool fixedCorStarted = false, fixed4 = false;

    public void Fixed4()
    {
        if (!fixedCorStarted)
        {
            fixedCorStarted = true;
            // The coroutine is started by its string name, so renaming Disableee breaks this call
            // silently.
            StartCoroutine("Disableee");
        }
    }

    /// <summary>
    /// Runs 50 steps, each waiting at least 0.01 s of scaled time, and scales the child by 1 −
    /// 0.02·i: i=0 gives 1, i=49 gives 0.02. After the last step the child is hidden.
    /// </summary>
    IEnumerator Disableee()
    {
        for (int i = 0; i < 50; i++)
        {
            yield return new WaitForSeconds(0.01f);
            transform.GetChild(0).transform.localScale = new Vector3(1f - 0.02f * i, 1f - 0.02f * i, 1f);

        }
        transform.GetChild(0).gameObject.SetActive(false);
        if (!fixed4)
        {
            fixed4 = true;
            dentistController.GetComponent<DentistController>().Finished4();
        }
        fixedCorStarted = false;
    }
    /// <summary>
    /// Disabling the object stops its running coroutines, so a shrink cut short here is completed
    /// at once and Finished4 is still reported.
    /// </summary>
    void OnDisable()
    {
        if (fixedCorStarted)
        {
            transform.GetChild(0).transform.localScale = Vector3.zero;
            transform.GetChild(0).gameObject.SetActive(false);
            if (!fixed4)
            {
                fixed4 = true;
                dentistController.GetComponent<DentistController>().Finished4();
            }
        }
    }
    #endregion


    /// <summary>
    /// Both are fractions of the remaining distance per frame, so speed depends on frame rate.
    /// Alpha goes 1→0.967 per step and falls below 0.1 after about 69 frames; green goes from 0 to
    /// above 0.98 after about 390 frames.
    /// </summary>
    float lerpColorFloat1 = 0.033f,
        lerpColorFloat3 = 1 / 100f;


    // Update is called once per frame
    void Update()
    {
        if (DentistController.dentistMouseDown)
        {
            // The flag is set on every held frame, so the next release knows a fix session took
            // place.
            DentistController.oneEndFix = true;

            if (bool1)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    // The first child whose alpha drops below 0.1 triggers Fixed1, which clears
                    // every child, so the loop breaks.
                    transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.Lerp(transform.GetChild(i) .GetComponent<SpriteRenderer>().color , new Color(1, 1, 1, 0), lerpColorFloat1);

                    if (transform.GetChild(i).GetComponent<SpriteRenderer>().color.a < 0.1f)
                    {
                        Fixed1();
                        break;
                    }
                }
                // This is called on every held frame while bool1 is armed, whether or not the fade
                // has finished.
                dentistController.GetComponent<DentistController>().Fixxx();

            }
            if (bool3)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.Lerp(transform.GetChild(i) .GetComponent<SpriteRenderer>().color, new Color(1, 1, 1, 1), lerpColorFloat3);
                    // Only the green channel is tested as the measure of how close the tint is to
                    // white.
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>().color.g > 0.98f)
                    {
                        Fixed3();
                        break;
                    }
                }
            }
            if (bool4)
                Fixed4();
        }
        else
        {
            // These are stopped on every frame the mouse is up, not only on the frame of release.
            SoundController.sc.StopLoopSound((int)SoundController.Sound.dentrist_caries);
            SoundController.sc.StopLoopSound((int)SoundController.Sound.dentrist_corrosion);
            SoundController.sc.StopLoopSound((int)SoundController.Sound.dentrist_dirt);
            // oneEndFix is static and shared by every instance, so only the first spot to update
            // after a release calls EndFix.
            if (DentistController.oneEndFix)
            {
                DentistController.oneEndFix = false;
                dentistController.GetComponent<DentistController>().EndFix();
            }
                // Arming comes only from a tool's OnCollisionEnter, so after a release the tool
                // must leave and touch again before progress resumes.
                EndCaries1();
                EndCaries2();
                EndCaries3();
                EndCaries4();
        }
    }
}
