/*
 * Tutorial screen: kontrolaMajmuni.tutorijal is true while this screen is enabled. The close
 * button "xDugmeTutEkran" or Back switches to screen 3; when Comunication.Chartboost is set, Back
 * sends SkloniChartboost instead. A press animates the object under the pointer, and a release on
 * that same object counts as a click.
 */
using UnityEngine;

public class TutorijalEkran : MonoBehaviour
{
    public Camera HudCamera;
    private string rez2dKamera;
    public kontrolaEkrana upaliEkran;
    public kontrolaZvukaMajmuni pustiZvuk;

	void Start(){
		
	}
	
	void OnEnable(){
		
		kontrolaMajmuni.tutorijal = true;
		
	}
	
	void OnDisable(){
		
		kontrolaMajmuni.tutorijal = false;
		
	}
	
	
	#region Update funkcija
	void Update()
	{
		
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct(Input.mousePosition);
			
			AnimacijaDugmeta(rez2dKamera,0);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			string rez2dKameraPom = RaycastFunct(Input.mousePosition);
			
			if(rez2dKamera == rez2dKameraPom){
				KlikNaObjekat(rez2dKameraPom);
				
				
				
			}
					
			AnimacijaDugmeta(rez2dKamera,1);
		}
		
		
		if(Input.GetKeyDown(KeyCode.Escape))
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
			
				upaliEkran.UpaliEkran(3);
			
			}
		
		}
		
		
	}
	#endregion
	

	#region Klik funkcija
	private void KlikNaObjekat(string imeObjekta){
		
		// The click sound plays before the name check, so any matching press-release pair plays
		// it, even one on a non-button object or on nothing ("").
		if(pustiZvuk != null)
		{
			pustiZvuk.PustiZvuk(1);
		}
		
		
		if(imeObjekta =="xDugmeTutEkran" )
		{
		upaliEkran.UpaliEkran(3);
		}
		
		
			
	}
	#endregion


	#region Animacija objekata
	private void AnimacijaDugmeta(string arg,int on){
		
		if(on == 0)
		{
			// pom keeps the pressed name, so the release undoes the animation on the right button.
			pom = arg;
			
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null ){
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
				}
			}

		}
		else
		{
			if(GameObject.Find(pom) != null)
			{
				if(GameObject.Find(pom).GetComponent<Animator>() != null ){
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
				}
			}
		}
	

		
	}
	
	private string pom = string.Empty;
	#endregion
	
	
	
	private string RaycastFunct(Vector3 tach){
		RaycastHit hitInfo;
		// The ray comes from the HUD camera with a 30-unit range; the hit object's name, or "" on
		// a miss, drives both the animation and the clicks.
		Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward*4.71f));

		if (Physics.Raycast(ray, out hitInfo,30f)) {
			return hitInfo.transform.name;
		}
		
		return string.Empty;
	}
	
	
	
	
}
