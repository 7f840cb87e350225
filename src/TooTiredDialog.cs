/*
 * Lets a tired pet drink an energy potion from the dialog, or sends the player to the food shop
 * when there are none. On enable, it loads the stored int array and shows slot 0 as the potion
 * count. A confirmed tap on the potions button spends one potion, saves the array and notifies
 * EnergyController. It also notifies the mini-games screen when
 * ConstSet.tooTiredDialogFromMiniGames is set. The x button and Escape only close the dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TooTiredDialog : MonoBehaviour {
	public Transform ControlDialogs;

	public Transform xButton;

	public TextMesh energyPotionsAmount;

	public Transform potionsButton;
	public Transform EnergyControllerTrans;

	Transform tempTransform;

	public Transform ControlFlow;

	public Transform MinigamesFullScreen;

	/// <summary>
	/// Only slot 0 is read or changed here; the other slots are loaded and written back unchanged.
	/// </summary>
	int[] kolicinaNamirnicaPotions = new int[4];

	// Use this for initialization

	void OnEnable() {

		// Reread on every enable, so the count reflects potions gained or spent while the dialog
		// was hidden.
		kolicinaNamirnicaPotions = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions",0,4);
		energyPotionsAmount.text = kolicinaNamirnicaPotions[0].ToString();
	}


	// Update is called once per frame
	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(Comunication.Chartboost)
			{
				GameObject.Find("Comunication").SendMessage("SkloniChartboost");
			}
			else
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				XButtonClicked();
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			tempTransform=null;

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==xButton)
				{
					tempTransform=xButton;
				}

				if(hit.transform==potionsButton)
				{
					tempTransform=potionsButton;
				}
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform==tempTransform)
				{
					if(hit.transform==xButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}

					if(hit.transform==potionsButton)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						DrinkedEnergyPotion();
					}
				}
			}
		}	
	}

	void DrinkedEnergyPotion() {

		// For example, a count of 1 becomes 0, shows "0" and is saved; the next tap then goes to
		// the food shop branch.
		if(kolicinaNamirnicaPotions[0]>0)
		{
			if(GameObject.Find("Comunication")!=null) {
				GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj","Popio Energy Potion iz Too Tired Dijaloga");
			}

			kolicinaNamirnicaPotions[0]--;
			energyPotionsAmount.text = kolicinaNamirnicaPotions[0].ToString();
			// The decremented count is saved before the energy and mini-game callbacks run.
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions",kolicinaNamirnicaPotions);

			EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionEnergijaSpavanje();

			if(ConstSet.tooTiredDialogFromMiniGames)
			{
				MinigamesFullScreen.GetComponent<MiniGamesFullScreenInterface>().DrinkedEnergyPotion();
			}

			XButtonClicked();
		}
		else
		{
			// With no potions left, the food shop is opened first and the dialogs are turned off
			// after it, the same order the coins dialog uses for its shop.
			ControlFlow.GetComponent<ControlFlow>().FullScreenFoodShop();
			ControlDialogs.GetComponent<DialogController>().DialogsOff();
		}
	}

	void XButtonClicked()
	{
		ControlDialogs.GetComponent<DialogController>().DialogsOff();
	}
}
