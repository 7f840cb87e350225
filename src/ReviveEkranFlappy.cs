/*
 * Input for the revive offer, raycast through HudCamera. Escape or NoDugme ends the round through
 * Kontrola.PoginuoSigurno, and YesDugme asks the Comunication object to play a video. A click
 * counts only if press and release hit the same object. Objects whose names contain Dugme set
 * their Kliknuo animator flag while held.
 */
using UnityEngine;
public class ReviveEkranFlappy : MonoBehaviour 
{
	public Camera HudCamera;
	public Kontrola kontrola;
	
	private string rez2dKamera =string.Empty;
	
	void OnEnable()
	{
	}
	
	void OnDisable () {
		
	}

	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape)) 
		{
			// With the Comunication flag set, Escape dismisses that object instead of declining
			// the revive.
			if(Comunication.Chartboost)
			{
				if(GameObject.Find("Comunication") != null)
					GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}
			else
			{
				kontrola.PoginuoSigurno();
			}
		}
		
		if (Input.GetMouseButtonDown(0)) 
		{
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			if(rez2dKamera.Contains("Dugme"))
			{
				AnimacijaDugmeta(rez2dKamera,true);
			}
		}
		if(Input.GetMouseButtonUp(0)){
			string rez2 = RaycastFunct2DCamera(Input.mousePosition);
			
			if(rez2dKamera != null && rez2dKamera.Contains("Dugme"))
			{
				AnimacijaDugmeta(rez2dKamera,false);
			}
			
			// Two misses both give empty strings, which KlikNa2DObjekat ignores.
			if (rez2dKamera == rez2) 
			{
				KlikNa2DObjekat(rez2);
			}
		}
	}
	
	private void KlikNa2DObjekat(string imeObjekta)
	{
		if(imeObjekta == "NoDugme")
			kontrola.PoginuoSigurno();
		else if(imeObjekta == "YesDugme")
		{
			if(GameObject.Find("Comunication") != null)
			GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
		}
	}
	
	private void AnimacijaDugmeta(string ime,bool pritisnuto){
		if(ime.Contains("Dugme") && GameObject.Find(ime).GetComponent<Animator>() != null)
			GameObject.Find(ime).GetComponent<Animator>().SetBool("Kliknuo",pritisnuto);
	}
	
	string RaycastFunct2DCamera(Vector3 tach)
	{
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit,30f)){
			return hit.transform.name;
		}
		return string.Empty;
	}
}
