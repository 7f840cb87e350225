/*
 * Lets the player drag platforms in 2D with the mouse. A press on a collider named
 * "PlatformaDetePomeranje" grabs that collider's parent, which then follows the cursor at z 0 each
 * frame. Dragging stops on release, or when PrekiniDrzanje gets that same parent.
 */
using UnityEngine;

public class KliktanjeNaPlatforme : MonoBehaviour {
	bool Pomeraj=false;
	GameObject Privremeni;
	Transform PrivremeniCale;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Any transform other than the grabbed parent is ignored.
	/// </summary>
	public void PrekiniDrzanje(Transform SkocioNa){
		if(SkocioNa==PrivremeniCale){
			Pomeraj=false;
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			if(RayCast2DNotEmpty(Input.mousePosition)){
			Privremeni=RayCast2D(Input.mousePosition);
			if(Privremeni.name=="PlatformaDetePomeranje")
				{
					// Moving the parent carries the whole platform, not only the handle collider.
					PrivremeniCale=Privremeni.transform.parent;
					Pomeraj=true;
				}
				
			}
		}
		if (Pomeraj)
		{
			Vector3 poz=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Forcing z to 0 keeps the platform on the 2D plane whatever the camera's depth.
			PrivremeniCale.position=new Vector3(poz.x,poz.y,0);
		}
		if (Input.GetMouseButtonUp(0))
		{
			Pomeraj=false;
		}
	}
//RAYCAST
	public bool RayCast2DNotEmpty(Vector2 Poz){
		try{
		// A zero direction turns the raycast into a point test at the cursor's world position.
		RaycastHit2D shit=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Poz),Vector2.zero);
		if(shit.transform==null||shit.transform.gameObject==null)
		{
			return false;
		}
		if(shit.transform.name==string.Empty)
		{
			return false;
		}
		return true;}
		catch(MissingReferenceException shet)
		{
			Debug.Log(shet.Data.ToString());
			return false;
		}

	}
	public GameObject  RayCast2D(Vector2 Poz){
		// This has no null check, so it must only follow a true RayCast2DNotEmpty result at the
		// same position.
		return Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Poz),Vector2.zero).transform.gameObject;
	}
}
