/*
 * Keeps one language marker active and applies the chosen language. The saved langIndex is
 * restored on enable, and a selection deselects every marker, activates the chosen one, saves it
 * and passes it to Localization. Escape and back go to settings, X to the room.
 */
using UnityEngine;

public class LanguageFullScreenInterface : MonoBehaviour
{
	public Transform LanguageControl;
	public GameObject[] selectedLanguage;
	public Transform ControlFlow;
	public Transform xButton;
	public Transform backButton;
	private Transform tempTransform;
	
	private void ButtonClicked(int buttonOrderNumber)
	{
		// Button numbers are 1-based, so button 3 selects langIndex 2, which must be a valid index
		// into selectedLanguage.
		int index = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		DeselectAllLanguages();
		SelectLanguage(index);
	}
	
	private void DeselectAllLanguages()
	{
		for(int i=0;i<selectedLanguage.Length;i++)
		{
			selectedLanguage[i].SetActive(false);
		}
	}
	
	private void SelectLanguage(int langIndex)
	{
		selectedLanguage[langIndex].SetActive(true);
		PlayerPrefs.SetInt("langIndex", langIndex);
		LanguageControl.GetComponent<Localization>().ChangeLanguageByIndex(langIndex);
	}
	
	private void OnEnable()
	{
		DeselectAllLanguages();
		// With nothing saved the default is index 0; selecting on enable also applies the language
		// to Localization again.
		SelectLanguage(PlayerPrefs.GetInt("langIndex", 0));
	}
	
	private void XButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}
	
	private void BackButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().FullScreenSettings();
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
			
			// Reset on each press so a release acts only on the button that was also pressed.
			tempTransform = null;
	
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform==xButton)
				{
					tempTransform = xButton;
				}
				if(hit.transform==backButton)
				{
					tempTransform = backButton;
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
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}
					if(hit.transform==backButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						BackButtonClicked();
					}
				}
			}
		}
	}
}
