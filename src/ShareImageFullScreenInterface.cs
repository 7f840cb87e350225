/*
 * Handles the share-image screen's buttons, in the order CheckAppsAndReorderShareImageBtns keeps
 * them in btns: 0 saves the picture to the gallery and closes, 1 Instagram, 2 Twitter, 3 Facebook,
 * 4 the phone's own share. Each asks the object named Comunication, with the path of the picture
 * ScreenShotController took last (Photo0<brojka>.png in ConstSet.path). Escape (with no dialog
 * open) returns to the room. A tap counts when press and release land on the same button.
 */
using UnityEngine;

public class ShareImageFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	private Transform[] btns;
	private Transform tempTransform;

	void OnEnable()
	{
		btns = GetComponent<CheckAppsAndReorderShareImageBtns>().btns;
	}

	private string Slika()
	{
		return ConstSet.path + "/Photo0" + PlayerPrefs.GetInt("brojka", 0) + ".png";
	}

	private void Posalji(string poruka)
	{
		if(GameObject.Find("Comunication") != null)
		{
			GameObject.Find("Comunication").SendMessage(poruka, Slika());
		}
	}

	private void ButtonClicked(int index)
	{
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		switch(index)
		{
			case 0:
				Posalji("OsveziGaleriju");
				ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
				break;
			case 1:
				Posalji("InstagramShareSlike");
				break;
			case 2:
				Posalji("TwitterShareSlike");
				break;
			case 3:
				Posalji("FaceShareSlike");
				break;
			case 4:
				Posalji("DefaultShareSlike");
				break;
		}
	}

	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
		}
		if (Input.GetMouseButtonDown(0))
		{
			tempTransform = null;

			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit) && System.Array.IndexOf(btns, hit.transform) >= 0)
			{
				tempTransform = hit.transform;
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform && tempTransform != null)
			{
				ButtonClicked(System.Array.IndexOf(btns, hit.transform));
			}
		}
	}
}
