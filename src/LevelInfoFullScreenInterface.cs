/*
 * Drives the level info screen, which switches between a Map view and a LevelInfo view. On enable
 * it writes the pet's size label and shows the Map. Taps use the same press-and-release raycast as
 * the other screens over six buttons, including a name edit that shows the map without its
 * elements and an achievements button that messages the GooglePlay object. Escape, back and both X
 * buttons all return to the room.
 */
using UnityEngine;
using System.Collections;

public class LevelInfoFullScreenInterface : MonoBehaviour
{
	public TextMesh[] lvlNo;
	public TextMesh[] size;
	public GameObject Map;
	public GameObject LevelInfo;
	public Transform MapButton;
	public Transform AchButton;
	public Transform[] items;
	public Transform ControlFlow;
	public Transform xButton;
	public Transform xButton2;
	public Transform backButton;
	public Transform EditNameButton;
	private Transform tempTransform;
	
	private void OnEnable()
	{
		CheckSizeText();
		SetUnlockItemsOnNextLevel();
		SetMapActive();
	}

	IEnumerator CheckSizeKor()
	{
		yield return new WaitForSeconds(.2f);
		CheckSizeText();
	}
	public void CheckSizeText()
	{
		// Starts as "Baby" so a ConstSet.size outside 1 to 6 still shows text; size 4, for
		// example, shows ConstSet.sizeTeen.
		string pomString="Baby";
		switch(ConstSet.size)
		{
		case 1:
			pomString = ConstSet.sizeBaby;
			break;
		case 2:
			pomString = ConstSet.sizeKind;
			break;
		case 3:
			pomString = ConstSet.sizeKid;
			break;
		case 4:
			pomString = ConstSet.sizeTeen;
			break;
		case 5:
			pomString = ConstSet.sizeStudent;
			break;
		case 6:
			pomString = ConstSet.sizeAdult;
			break;
		default:
			break;
		}	
		// Every label in size gets the same text.
		for(int i=0;i<size.Length;i++)
		{
		size[i].text = pomString;
		}
	}
	
	public void FinishedInputName(string s)
	{
		// The name is stored under ImeKaraktera before the map's HideElements call.
		PlayerPrefs.SetString("ImeKaraktera",s);
		Map.GetComponent<LevelInfoMap>().HideElements();
	}
	
	private void SetUnlockItemsOnNextLevel()
	{
	}
	
	private void ButtonClicked(int buttonOrderNumber)
	{
		int index = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		
		Debug.Log("LevelInfo full screen interface clicked button : " +  index);
	}
	
	private void XButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	private void BackButtonClicked()
	{
		// Unlike the settings subscreens, back here returns to the room rather than to settings.
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}

	private void SetMapActive()
	{
		// Switches only when the Map is inactive, so an already active Map leaves LevelInfo as it
		// is.
		if(!Map.activeInHierarchy)
		{
			Map.SetActive(true);
			LevelInfo.SetActive(false);
		}
	}

	private void SetInfoActive()
	{
		Map.SetActive(false);
		LevelInfo.SetActive(true);
	}

	private void ActivateWithoutElements()
	{
		Map.GetComponent<LevelInfoMap>().ShowMenuWithoutElements();
	}
	
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			BackButtonClicked();
		}
		if (Input.GetMouseButtonDown(0)) 
		{
			
			// Reset on press; the release branch acts only on the button that the press also hit.
			tempTransform = null;
	
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform==xButton)
				{
					tempTransform = xButton;
				}
				if(hit.transform==xButton2)
				{
					tempTransform = xButton2;
				}
				if(hit.transform==backButton)
				{
					tempTransform = backButton;
				}
				if(hit.transform==MapButton)
				{
					tempTransform = MapButton;
				}
				if(hit.transform==EditNameButton)
				{
					tempTransform = EditNameButton;
				}
				if(hit.transform==AchButton)
				{
					tempTransform = AchButton;
				}
			}
		}
		
		else if (Input.GetMouseButtonUp(0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform==tempTransform)
				{
					// Both X buttons act the same.
					if(hit.transform==xButton || hit.transform==xButton2)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform==backButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
					if(hit.transform==MapButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						SetMapActive();
					}
					if(hit.transform==EditNameButton)
					{
						Debug.Log("************ EDIT NAME BTN ******************");
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						ActivateWithoutElements();
					}
					if(hit.transform==AchButton)
					{
						Debug.Log("************ AchButton BTN ******************");
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						// Looked up by name on each tap and called by message, so the handler is
						// whatever component on the GameObject named GooglePlay has that method.
						GameObject.Find("GooglePlay").SendMessage("PrikaziAchivmente");
					}
				}
			}
		}
	}
}
