/*
 * Moves the avatar's mouth in time with audio output while recorded speech plays. Enabling asks
 * MikrofonSkripta to check listening if the first child is active, and ProverioSlushanje receives
 * the result: it starts recording or closes the object. Pushtam opens a timed speech window.
 * During that window Update samples the listener spectrum each frame and drives the animator's
 * OtvaranjeUsta float. When the time is up, the avatar goes back to its default animation and the
 * object disables itself.
 */
using UnityEngine;
using System.Collections;

public class slusanjeIsmaranje : MonoBehaviour
{
    public Animator AvatarAnimator;
    public MicControlC MikrofonSkripta;
	bool PocniSnimanje = false;

    /// <summary>
    /// Update reads only the first 510 of these bins, the sum 2+4+…+256 over the eight bands.
    /// </summary>
    float[] samples = new float[1024];

	bool Slushaj = false;

	bool Prica = false;

    float reff = 0.1f;

	float VremePoceo = 0f;
	float VremeSnimanja = 0f;

	float pom = 0f;

	float[] curValues = new float[8];

	float drugipom = 0f;

	float rms;

	float db;



	[RangeAttribute(0f, 200f)]
	public float OtvaranjeUsta=10f;



	int count;
	float diff;

    int pomSmaranje=0;
    int brojac=0;

	public static bool snima = false;

    bool pricaoNesto=false;

    /// <summary>
    /// When the app resumes from pause, the listening bubble is hidden and the object is disabled.
    /// </summary>
    void OnApplicationPause( bool pauseStatus )
    {
        if ( !pauseStatus ){
            AnimController.AnimCtrl.DeactivateListenBubble();
            this.gameObject.SetActive( false );
        }
    }

	void Update()
	{

		if (Prica)
		{
			count = 0;
			diff = 0f;
			AudioListener.GetSpectrumData (samples, 0, FFTWindow.Hamming);
			for(int i=0; i<8; i++)
			{

				float average = 0f;
				// Band i covers 2^(i+1) bins: 2, 4, 8 and so on up to 256. Each bin is weighted by
				// its 1-based index. The total is divided by count, which holds every bin read so
				// far, so band 1 is divided by 6.
				int sampleCount = (int)Mathf.Pow(2, i) * 2;
				for(int j=0; j<sampleCount; ++j)
				{
					average += samples[count] * (count + 1);
					count++;
				}
				average /= count;

				diff = Mathf.Clamp(average * 10 - curValues[i], 0, 4);
				curValues [i] = average * 10;
			}


			pom = 0f;
			for(int k=0; k < 3; k++)
			{
				pom += curValues[k];
			}

			// Only the three lowest bands, the first 14 bins, feed the mouth. Their sum is scaled
			// by OtvaranjeUsta, moved 70% of the way toward the new value from the last frame, and
			// clamped to 0..1.
			pom = pom * OtvaranjeUsta;
			
			drugipom = Mathf.Lerp (drugipom, pom, 0.7f);

			
			drugipom = Mathf.Clamp (drugipom, 0f, 1f);
			AvatarAnimator.SetInteger("idAnim",23);
            // brojac runs from 0 to 30 and then starts over. On frames 11 to 24 of each cycle the
            // mouth is forced shut, which gives a regular pause in the lip movement.
            brojac++;
            if(brojac>10&&brojac<25){
                AvatarAnimator.SetFloat("OtvaranjeUsta", 0f);
            }
            else{
                AvatarAnimator.SetFloat("OtvaranjeUsta", drugipom);
            }

            if(brojac>30){
                brojac=0;
            }

		}
	}

	public void PrekiniSlushanje()
	{
		AnimController.AnimCtrl.DeactivateListenBubble();
        this.gameObject.SetActive( false );
	}

	void Start () {
	
	}

    /// <summary>
    /// Other sounds stop first, and ConstSet.isSpeaking stays true for the given number of seconds.
    /// </summary>
    public void Pushtam( float time ){
        StartCoroutine(CekajGovor( time ));
    }

	IEnumerator CekajGovor (float time)
	{
		
		SoundController.sc.StopSounds ();

		AnimController.AnimCtrl.DeactivateListenBubble ();
		ConstSet.isSpeaking = true;
		Prica = true;
		yield return new WaitForSeconds(time);
		Prica = false;
		ConstSet.isSpeaking = false;
		AvatarAnimator.SetFloat("OtvaranjeUsta", 0f);
		AnimController.AnimCtrl.PlayDefaultAnimationFromListening ();

        // With pricaoNesto set, OnDisable hides the bubble again. The next OnEnable clears the
        // flag.
        pricaoNesto=true;

        this.gameObject.SetActive( false );
	}

	public void ProverioSlushanje (bool cuo)
	{
		if (cuo) {
			AnimController.AnimCtrl.StopWaiting();
			AnimController.AnimCtrl.ActivateListenBubble();
			MikrofonSkripta.Snimaj ();
			snima=true;
			AvatarAnimator.SetInteger("idAnim",23);
		} else {
			AnimController.AnimCtrl.DeactivateListenBubble();
			this.gameObject.SetActive( false );
		}
	}

	void OnEnable()
	{
		AnimController.AnimCtrl.DeactivateListenBubble ();
		pricaoNesto = false;
		snima = false;
		if (!transform.GetChild(0).gameObject.activeInHierarchy) {
				Debug.Log ("nije aktivno dete");
			} else {
				MikrofonSkripta.ProveriSlushanje ();

		}
	}

    void OnDisable()
    {
        if(Prica){
            Prica = false;
            ConstSet.isSpeaking = false;
            AvatarAnimator.SetFloat("OtvaranjeUsta", 0f);
            AnimController.AnimCtrl.PlayDefaultAnimationFromListening ();
        }
        if(pricaoNesto){
            AnimController.AnimCtrl.DeactivateListenBubble();
            this.gameObject.SetActive( false );
        }
    }
}
