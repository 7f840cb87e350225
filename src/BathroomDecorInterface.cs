/*
 * Runs the bathroom decorating menu: five category buttons, left and right arrows that step
 * through the chosen category's elements, a select button that picks, buys or opens the full-game
 * offer, and coins and exit buttons. Item state lives in the DressBathRoom logic script. This
 * class reads it to refresh the name labels, the new-item badges and the select-button look after
 * each change. A tap counts only when press and release hit the same collider. Category 2 also
 * shows a colour slider for elements that have more than one colour.
 */
using UnityEngine;
using System.Collections.Generic;

public class BathroomDecorInterface : MonoBehaviour {
	public DressBathRoom logicScript;

	/// <summary>
	/// Category buttons. btnN opens category N in the logic script and highlights activeButtons[N].
	/// </summary>
	public Transform btn0;
	public Transform btn1;
	public Transform btn2;
	public Transform btn3;
	public Transform btn4;

	public Transform btnLeft;
	public Transform btnRight;
	public Transform btnExit;
	public Transform btnSelect;
	public Transform btnCoins;

	/// <summary>
	/// Holds the SliderClickerRotational colour picker; it and forColoring are always shown or
	/// hidden together.
	/// </summary>
	public Transform coloringScript;
	public GameObject forColoring;

	/// <summary>
	/// Button hit by the last mouse press; a release acts only when its raycast hits this same
	/// transform.
	/// </summary>
	private Transform tempTransform;
	private Transform animatingTransform;

	/// <summary>
	/// Set with animatingTransform by ClickDown; the next mouse release replays that button's
	/// Bounce3 animation and clears the flag.
	/// </summary>
	private bool animButtonOn =false;

	public Transform ControlFlow;
	public Transform ControlCoins;

	/// <summary>
	/// One badge per category, indexed the same way as the list from
	/// GetCategoryIndecesAndElementsNumberForUnseenElements.
	/// </summary>
	public GameObject[] newItemBadges;

	/// <summary>
	/// Per-category highlight objects; ButtonSetActive keeps exactly one of them shown.
	/// </summary>
	public GameObject[] activeButtons;
	/// <summary>
	/// Category that the left and right arrows step through, and the one whose colouring the arrows
	/// refresh when it is 2.
	/// </summary>
	private int activeButtonIndex = 0;

	public TextMesh ElementName;
	public TextMesh ElementNameFront;

	private bool firstTime = true;

	private enum NextOrPrev{
		next,
		previous
	}

	/// <summary>
	/// Local select-button states, which SetSelectButton maps onto
	/// SelectButtonInterface.SelectButtonType.
	/// </summary>
	public enum SelectButtonType{
		Selected,
		LockedUntil,
		Select,
		Premium,
		Buy
	}


	/// <summary>
	/// Each time the menu opens it starts on category 0, shows that category's active element,
	/// hides the colour picker and refreshes the label and the select button, so no state carries
	/// over from the last visit.
	/// </summary>
	void OnEnable(){
		CheckNewElements ();

		logicScript.ViewElement (0, logicScript.getActiveElementIndex (0));
		ButtonSetActive (0);
		DeactivateColoringButtons ();

		SetElementText (logicScript.GetCurrentElementName ());
		SetAppropriateSelectButton ();
	}

	/// <summary>
	/// All badges are hidden first, so a category whose unseen count has dropped to 0 loses its
	/// badge.
	/// </summary>
	public void CheckNewElements(){

		for (int i = 0; i < newItemBadges.Length; i++) {
			newItemBadges [i].gameObject.SetActive(false);	
		}


		List<int> newElementsOnCategories = logicScript.GetCategoryIndecesAndElementsNumberForUnseenElements ();


		// Example: a list of [0, 3, 0, 1, 0] shows badges 1 and 3 with the texts "3" and "1"; the
		// list must not be longer than newItemBadges.
		for (int i = 0; i < newElementsOnCategories.Count; i++) {
			if (newElementsOnCategories[i] > 0) {
				
				newItemBadges [i].SetActive (true);
				// The count goes on child 1 if it has a TextMesh, otherwise on child 0, so each
				// badge needs at least two children.
				if (newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh>() != null) {
					newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh>().text = newElementsOnCategories [i].ToString();	
				} else if (newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh>()!= null) {
					newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh>().text = newElementsOnCategories [i].ToString();	
				}
			}


		}

	}

	/// <summary>
	/// Each check below is a separate if, so each one reads the element state as the branches above
	/// it left it.
	/// </summary>
	void ClickedSelectedButton(){
		if (logicScript.IsCurrentElementSelect ()) {
			//izaberi
			if (logicScript.IsCurrentElementSelected ()) {
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			} else {
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
			}
				// Makes the viewed element the active prop of its category and stores that
				// category's active data.
				logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
				logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());
				SetSelectButton (SelectButtonType.Selected);

		} 

		// Premium items send the player to the full-game offer only while the full game is not
		// owned; the logic state is saved first.
		if (logicScript.IsCurrentElementPremium () && !ConstSet.fullGame) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);

			logicScript.SetOnEnd ();
			logicScript.GetActiveData ();
			ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame ();
				
		} 

		if (logicScript.IsCurrentElementBuyable ()) {
			//ukoliko ima dovoljno dinara 
			if (logicScript.getCurrentElementPrice () <= ConstSet.coinsCount) {
				// Reached when price <= coins: a price of 50 with 50 coins buys and passes 50 to
				// SmanjiBrojKoina, while 51 takes the dialog branch.
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);

				ControlCoins.GetComponent<CoinsController>().SmanjiBrojKoina (logicScript.getCurrentElementPrice());
				// Coins are taken before the element is marked bought and made active, the same
				// order as a plain select.
				logicScript.SetCurrentElementBought ();
				logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
				logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());

				SetSelectButton (SelectButtonType.Selected);
			} else {
				// Not enough coins: SetOnEnd runs before the not-enough-coins dialog opens.
				SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
				logicScript.SetOnEnd ();
				ControlFlow.GetComponent<ControlFlow> ().DialogNotEnoughCoins ();
				//dialog, skoci u prodavnicu!
			}

		}
		// A locked element only plays a sound; the button already shows its unlock level.
		if (logicScript.IsCurrentElementLocked ()) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
		}
	}

	/// <summary>
	/// Saves the logic state whenever the menu is disabled, the same SetOnEnd and GetActiveData
	/// pair that runs before the shop, the offer or the room takes over.
	/// </summary>
	void OnDisable(){
		logicScript.SetOnEnd ();
		logicScript.GetActiveData ();
	}

	void ClickDown(Transform button){
		animButtonOn = true;
		animatingTransform = button;
	}


	void Update () {

		// Escape acts as the exit button unless a dialog is open; mouse handling below still runs
		// in the same frame.
		if (Input.GetKeyUp (KeyCode.Escape) && !ConstSet.dialogActive) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);

			Exit ();	
		}


		// On press, only record which button was hit; nothing acts until release.
		if (Input.GetMouseButtonDown (0)) {
			tempTransform = null;

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform == btn0) {
					tempTransform = btn0;
				}
				if (hit.transform == btn1) {
					tempTransform = btn1;
				}

				if (hit.transform == btn2) {
					tempTransform = btn2;
				}

				if (hit.transform == btn3) {
					tempTransform = btn3;
				}
				if (hit.transform == btn4) {
					tempTransform = btn4;
				}

				if (hit.transform == btnLeft) {
					tempTransform = btnLeft;
				}
				if (hit.transform == btnRight) {
					tempTransform = btnRight;
				}
				if (hit.transform == btnSelect) {
					tempTransform = btnSelect;
				}
				if (hit.transform == btnCoins) {
					tempTransform = btnCoins;
				}
				if (hit.transform == btnExit) {
					tempTransform = btnExit;
				}

			}

		} else if (Input.GetMouseButtonUp(0)) {
			
			// The button's bounce is rewound to time 0 so it replays from the start even if it was
			// already playing.
			if(animButtonOn){
				animatingTransform.GetComponent<Animation> ()["Bounce3"].time = 0.0f;
				animatingTransform.GetComponent<Animation> ().Play ("Bounce3");


				animButtonOn =false;
			}

			Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit1;

			if (Physics.Raycast (ray1, out hit1)) {
				// Releasing over a different button, or over one other than the one pressed, does
				// nothing.
				if (hit1.transform == tempTransform) {
				
					if (hit1.transform == btn0) {

						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
						ClickOnButton (0, NextOrPrev.next);
					}
					if (hit1.transform == btn1) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
						ClickOnButton (1, NextOrPrev.next);
					}

					if (hit1.transform == btn2) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// Category 2 is the colourable one. The picker is set up from the element
						// at getNextElementIndex before ClickOnButton moves the view.
						ActivateColoringButtons (2, NextOrPrev.next);
						ClickOnButton (2, NextOrPrev.next);
					}

					if (hit1.transform == btn3) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
						ClickOnButton (3, NextOrPrev.next);
					}
					if (hit1.transform == btn4) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
						ClickOnButton (4, NextOrPrev.next);
					}

					if (hit1.transform == btnLeft) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// Arrows keep the colour picker only for category 2 and load the palette
						// of the element they are about to step to.
						if (activeButtonIndex != 2) {
							DeactivateColoringButtons();
						} else {
							ActivateColoringButtons(activeButtonIndex, NextOrPrev.previous);

						}
						ClickOnButton (activeButtonIndex, NextOrPrev.previous);
					}
					if (hit1.transform == btnRight) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						if (activeButtonIndex != 2) {
							DeactivateColoringButtons();
						} else {
							ActivateColoringButtons(activeButtonIndex, NextOrPrev.next);

						}
						ClickOnButton (activeButtonIndex, NextOrPrev.next);
					}
					if (hit1.transform == btnSelect) {
						
						ClickedSelectedButton();
					}
					if (hit1.transform == btnCoins) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						logicScript.SetOnEnd ();
						logicScript.GetActiveData ();
						// State is saved before the coins shop opens, as on exit.
						ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop ();

					}
					if (hit1.transform == btnExit) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						Exit ();
					}
				}


			}

		}
	}

	/// <summary>
	/// Saves the logic state, then hands control back to the bathroom scene view.
	/// </summary>
	void Exit(){
		logicScript.SetOnEnd ();
		logicScript.GetActiveData ();
		ControlFlow.GetComponent<ControlFlow> ().ActivateBathRoom ();
	}

	/// <summary>
	/// ResetOtherElements runs first, then the highlight moves, then the view steps. Going forward
	/// prefers the next unseen element while the category has any; going back always takes the
	/// previous element.
	/// </summary>
	void ClickOnButton(int buttonIndex, NextOrPrev nextOrPrev ){
		logicScript.ResetOtherElements (buttonIndex);

		ButtonSetActive (buttonIndex);
		if (nextOrPrev == NextOrPrev.next) {

			if (logicScript.getUnseenElements (buttonIndex).Count > 0) {
				logicScript.ViewNextUnseenElement (buttonIndex);

			} else {
				logicScript.ViewNextElement (buttonIndex);

			}

		} else {
			logicScript.ViewPrevElement (buttonIndex);
		}
	

		// Label, badges and select button are refreshed after the step, so they show the newly
		// viewed element and any unseen count it changed.
		SetElementText (logicScript.GetCurrentElementName ());
		CheckNewElements ();
		SetAppropriateSelectButton ();



	}

	/// <summary>
	/// buttonIndex must be a valid index into activeButtons; activeButtonIndex then drives the
	/// arrows.
	/// </summary>
	void ButtonSetActive(int buttonIndex){
		for (int i = 0; i < activeButtons.Length; i++) {
			activeButtons [i].SetActive (false);
		}

		activeButtons [buttonIndex].SetActive (true);
		activeButtonIndex = buttonIndex;
	}

	void DeactivateColoringButtons(){
		coloringScript.gameObject.SetActive (false);
		forColoring.SetActive (false);
	}

	/// <summary>
	/// Public colour hook: applies palette entry colorIndex to the element now viewed in the
	/// current category.
	/// </summary>
	public void ColorStuff(int colorIndex){
		logicScript.ColorElement (logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()), colorIndex);
	}

	/// <summary>
	/// Reads the palette of the element that will be shown next or previous, not the one now shown.
	/// With 3 colours the slider is filled and set to that element's current colour index; with 0
	/// or 1 it is hidden.
	/// </summary>
	void ActivateColoringButtons(int testCategoryIndex, NextOrPrev nextOrPrev){

		int colorLength = 0;
		if (nextOrPrev == NextOrPrev.next) {
			colorLength = logicScript.getColorPaletteLengthForNextElement (testCategoryIndex);
		} else {
			colorLength = logicScript.getColorPaletteLengthForPreviousElement(testCategoryIndex);
		}

		if (colorLength > 1 && nextOrPrev == NextOrPrev.next) {
			Color[] colorsForMenu = logicScript.getColorsForElement (testCategoryIndex, logicScript.getNextElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational> ().
			Setuj_Vrednosti (colorsForMenu, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getNextElementIndex (testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);
		} else if (colorLength > 1 && nextOrPrev == NextOrPrev.previous) {
			Color[] colorsForMenu = logicScript.getColorsForElement (testCategoryIndex, logicScript.getPreviousElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational> ().
			Setuj_Vrednosti (colorsForMenu, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getPreviousElementIndex (testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);		
		} else {
			DeactivateColoringButtons ();
		}
	}

	/// <summary>
	/// Shows the current element of the category again, then sets the picker from that element's
	/// palette, with the same more-than-one-colour rule.
	/// </summary>
	void ActivateColoringButtonsForCurrentElement(int testCategoryIndex){
		logicScript.ViewElement (testCategoryIndex, logicScript.getCurrentElementIndex(testCategoryIndex));

		int colorLength = logicScript.getColorPaletteLengthForCurrentElement(logicScript.getCurrentElementIndex(testCategoryIndex));
		if (colorLength > 1) {
			Color[] colorsForMenu = logicScript.getColorsForElement (testCategoryIndex, logicScript.getCurrentElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational> ().
			Setuj_Vrednosti (colorsForMenu, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getCurrentElementIndex(testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);
		} else {
			DeactivateColoringButtons ();
		}
	}

	/// <summary>
	/// Both text meshes always get the same string.
	/// </summary>
	public void SetElementText(string texttt){
		ElementName.text = texttt;
		ElementNameFront.text = texttt;

	}
		

	/// <summary>
	/// The order sets the priority: Selected beats Locked, Locked beats Select, and so on. Once the
	/// full game is owned, a premium element falls through to the Buyable check, and if nothing
	/// matches the button keeps its look.
	/// </summary>
	public void SetAppropriateSelectButton(){
		if (logicScript.IsCurrentElementSelected ()) {
			SetSelectButton (SelectButtonType.Selected);
		} else if (logicScript.IsCurrentElementLocked()) {
			SetSelectButton (SelectButtonType.LockedUntil);
		} else if (logicScript.IsCurrentElementSelect()) {
			SetSelectButton (SelectButtonType.Select);
		} else if (logicScript.IsCurrentElementPremium() && !ConstSet.fullGame) {
			SetSelectButton (SelectButtonType.Premium);
		} else if (logicScript.IsCurrentElementBuyable()) {
			SetSelectButton (SelectButtonType.Buy);
		}

	}

	public void SetSelectButton(SelectButtonType selectButtType){
		if (selectButtType == SelectButtonType.Selected) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Selected);
		} else if (selectButtType == SelectButtonType.LockedUntil) {
			// The locked state also writes the element's unlock level onto the button.
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.LockedUntilLevel);
			btnSelect.GetComponent<SelectButtonInterface> ().SetUnlockAtLevelText( logicScript.getCurrentElementUnlockLvl());
		} else if (selectButtType == SelectButtonType.Select) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Select);
		} else if (selectButtType == SelectButtonType.Premium) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Premium);
		} else if (selectButtType == SelectButtonType.Buy) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Buy);
			// The buy state also writes the current element's price onto the button.
			btnSelect.GetComponent<SelectButtonInterface> ().SetBuyPriceText (logicScript.getCurrentElementPrice());
		} 




	}

	/// <summary>
	/// Logs the colours as one space-separated line for debugging palettes.
	/// </summary>
	void PrintColorArray(Color[] colorsForMenu){
		string colorString = string.Empty;

		for (int i = 0; i < colorsForMenu.Length; i++) {
			colorString = colorString + " " + colorsForMenu [i].ToString ();
		}

		Debug.Log ("lista boja je : " + colorString);
	}
}
