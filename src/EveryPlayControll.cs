/*
 * Shows or hides the record button depending on whether Everyplay reports recording support, and
 * keeps the animator's "snima" flag in step with the static recording flag. Because snimaSe is
 * static, the recording state outlives this object, so Start and a repeat check two seconds later
 * reapply it to the icon. A button press toggles recording, and stopping sets a clip title based
 * on the language and opens the sharing modal.
 */
using UnityEngine;

public class EveryPlayControll : MonoBehaviour {

	public Animator recordIco;
	public GameObject recordDugme;
	public AnimController animacije;
	/// <summary>
	/// Static, so a recording started under one instance is still seen by the next one created.
	/// </summary>
	public static bool snimaSe = false;

	private string[] NaziviKlipova = new string[]{"Playing My Virtual Tooth - awesome game for everybody! :D ",
													"My Virtual Tooth - a new kind of virtual pet all will love! ",
													"Taking care my own virtual tooth! :slightly_smiling_face:"};

	void Awake () {
		
	}

	void Start()
	{
		if( Everyplay.IsSupported() && Everyplay.IsRecordingSupported() )
		{
			Debug.Log("************ Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
			recordDugme.SetActive(true);
		}
		else
		{
			Debug.Log("************ NIJE Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
			recordDugme.SetActive(false);
		}

		if (snimaSe) 
		{
			recordIco.SetBool ("snima", true);
		}
		else
		{
			recordIco.SetBool ("snima", false);
		}

		// Runs the same support and icon check again two seconds after Start.
		Invoke ("Proveri", 2.0f);
	}


	void Proveri()
	{
		if( Everyplay.IsSupported() && Everyplay.IsRecordingSupported() )
		{
			Debug.Log("************ Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
			recordDugme.SetActive(true);
		}
		else
		{
			Debug.Log("************ NIJE Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
			recordDugme.SetActive(false);
		}

		if (snimaSe) 
		{
			recordIco.SetBool ("snima", true);
		}
		else
		{
			recordIco.SetBool ("snima", false);
		}

	}

	public void UpaliloSeDugme()
	{
		if (snimaSe) 
		{
			recordIco.SetBool ("snima", true);
		} 
		else 
		{
			recordIco.SetBool ("snima", false);
		}
	}

	public void SnimanjeDugme()
	{
		// Stops the animation controller's waiting and listening before recording is started or
		// stopped.
		if (animacije != null) {
			animacije.StopWaiting ();
			animacije.ForbidListening ();
		}
		if(snimaSe)
		{
			ZaustaviSnimanje();
		}
		else
		{
			PokreniSnimanje();
		}
	}




	public void PokreniSnimanje()
	{	
		snimaSe = true;
		recordIco.SetBool("snima",true);
		Everyplay.StartRecording();
	}

	public void ZaustaviSnimanje()
	{
		if (animacije != null) {
			animacije.StopWaiting ();
			animacije.ForbidListening ();
		}
		// Looks the object up by name and only messages it when it exists.
		if (GameObject.Find ("Comunication") != null) {
			GameObject.Find ("Comunication").SendMessage ("OnemoguciResume");
		}
		snimaSe = false;
		recordIco.SetBool("snima",false);
		Everyplay.StopRecording();
		if (PlayerPrefs.GetString ("language") == "Engleski") 
		{
			// Random.Range with int arguments excludes the upper bound, so with three titles the
			// index is 0, 1 or 2.
			Everyplay.SetMetadata("Name", NaziviKlipova[(int)Random.Range(0,NaziviKlipova.Length)].ToString());
		} 
		else 
		{
			Everyplay.SetMetadata("Name", Localization.GetText2(0).ToString() );
		}
		// Called after SetMetadata, so the name is already set when the modal opens.
		Everyplay.ShowSharingModal();
	}





}
