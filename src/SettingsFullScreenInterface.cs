/*
 * Handles the settings screen. Its numbered buttons open How to play, Language, Legal and support,
 * Load, Save and Privacy through ControlFlow. The sound and notification switches flip soundOn and
 * NotificationOn in PlayerPrefs and apply them as ConstSet.Awake does on the next start: sound
 * through AudioListener.volume, notifications through ConstSet.notificationOn. Each switch shows
 * its on or its off marker. X, back and Escape (with no dialog open) return to the room.
 */
using UnityEngine;

public class SettingsFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	public Transform xButton;
	public Transform backButton;
	public Transform soundButton;
	public Transform notificationButton;
	public GameObject soundOnMark;
	public GameObject soundOffMark;
	public GameObject notificationOnMark;
	public GameObject notificationOffMark;
	private Transform tempTransform;

	void OnEnable()
	{
		ShowSwitches();
	}

	private void ButtonClicked(int buttonOrderNumber)
	{
		int index = buttonOrderNumber - 1;
		SoundController.sc.PlaySound(SoundIndex.zvuk_close);
		Debug.Log("Settings full screen interface clicked button : " + index);
		switch(index)
		{
			case 0:
				ControlFlow.GetComponent<ControlFlow>().FullScreenHowToPlay();
				break;
			case 1:
				ControlFlow.GetComponent<ControlFlow>().FullScreenLanguage();
				break;
			case 2:
				ControlFlow.GetComponent<ControlFlow>().FullScreenLegalSupport();
				break;
			case 3:
				ControlFlow.GetComponent<ControlFlow>().FullScreenLoadGame();
				break;
			case 4:
				ControlFlow.GetComponent<ControlFlow>().FullScreenSaveGame();
				break;
			case 5:
				ControlFlow.GetComponent<ControlFlow>().FullScreenPrivacy();
				break;
			default:
				break;
		}
	}

	private void SoundClicked()
	{
		ConstSet.soundOn = !ConstSet.soundOn;
		PlayerPrefs.SetInt("soundOn", ConstSet.soundOn ? 1 : 0);
		AudioListener.volume = ConstSet.soundOn ? 1 : 0;
		Debug.Log("Zvuk : " + (ConstSet.soundOn ? "ukljucen" : "iskljucen"));
		ShowSwitches();
	}

	private void NotificationClicked()
	{
		ConstSet.notificationOn = !ConstSet.notificationOn;
		PlayerPrefs.SetInt("NotificationOn", ConstSet.notificationOn ? 1 : 0);
		Debug.Log("Notifikacije : " + (ConstSet.notificationOn ? "ukljucene" : "iskljucene"));
		ShowSwitches();
	}

	private void ShowSwitches()
	{
		soundOnMark.SetActive(ConstSet.soundOn);
		soundOffMark.SetActive(!ConstSet.soundOn);
		notificationOnMark.SetActive(ConstSet.notificationOn);
		notificationOffMark.SetActive(!ConstSet.notificationOn);
	}

	private void XButtonClicked()
	{
		ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
	}

	private void BackButtonClicked()
	{
		XButtonClicked();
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
			// Cleared on each press so a release acts only on the button that was also pressed.
			tempTransform = null;

			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==xButton || hit.transform==backButton || hit.transform==soundButton || hit.transform==notificationButton)
				{
					tempTransform = hit.transform;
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
					if(hit.transform==soundButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						SoundClicked();
					}
					if(hit.transform==notificationButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						NotificationClicked();
					}
				}
			}
		}
	}
}
