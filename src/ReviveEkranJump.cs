/*
 * Revive prompt for the Pudla game. NoDugme or Back calls kontrola.PotvrdioSmrt, and YesDugme
 * sends PustiVideoReklame to the "Comunication" object. When Comunication.Chartboost is set, Back
 * sends SkloniChartboost instead. Only objects whose names contain "Dugme" are animated, through
 * the Animator bool "Kliknuo".
 */
using UnityEngine;


public class ReviveEkranJump : MonoBehaviour {
	
	public Camera HudCamera;
	/// <summary>
	/// Starts empty so that a release before any press can call Contains on a real string.
	/// </summary>
	private string rez2dKamera = string.Empty;

	
	public Pudla kontrola;



	void OnEnable(){
		
		
	}

	void OnDisable(){
	}
	
	
	void Update() {
		
		
		// This reacts to the key's release, while the other screens react to the press.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(Comunication.Chartboost)
			{
				
				if(GameObject.Find("Comunication") != null)
				{
					GameObject.Find("Comunication").SendMessage("SkloniChartboost");
				}
			}
			else
			{
				kontrola.PotvrdioSmrt();
			
			}
		}
		
		
		
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			
			if(rez2dKamera.Contains("Dugme"))
			{AnimacijaDugmeta(rez2dKamera,true);}

		}
		if(Input.GetMouseButtonUp(0)){
			string rez2dKameraPom = RaycastFunct2DCamera(Input.mousePosition);
			
			// The animation is reset on the pressed object, not on the one under the release.
			if(rez2dKamera.Contains("Dugme")){
				AnimacijaDugmeta(rez2dKamera,false);
			}
			
			if(rez2dKamera == rez2dKameraPom){
				KlikNa2DObjekat(rez2dKameraPom);
			}
		}
	}
	
	
	private void KlikNa2DObjekat(string imeObjekta){
		if(imeObjekta == "NoDugme")
		{
			kontrola.PotvrdioSmrt();
		}
		else if(imeObjekta == "YesDugme")
		{
			//pusti video reklamu
			if(GameObject.Find("Comunication") != null){
				GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
			}
		}
	}

	private void AnimacijaDugmeta(string ime,bool pritisnuto){
		
		if(ime.Contains("Dugme"))
		{
			if(GameObject.Find(ime).GetComponent<Animator>() != null ){
				GameObject.Find(ime).GetComponent<Animator>().SetBool("Kliknuo",pritisnuto);

			}
		}
	}
	
	
	private string RaycastFunct2DCamera(Vector3 tach){
		RaycastHit hitInfo;
		Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward*4.71f));
		if (Physics.Raycast(ray, out hitInfo,30f)) {
			return hitInfo.transform.name;
		}
		return string.Empty;
	}
	
	
}
