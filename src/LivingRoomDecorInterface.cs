/*
 * Drives the living-room decoration screen the same way the kitchen screen works: it turns taps
 * into browse, pick, buy and shop calls on the DressLiving logic, and shows that logic's state in
 * the highlights, badges, item name and select button. It adds a color palette for category 2.
 * Before that category moves to its next or previous item, ActivateColoringButtons asks the logic
 * for the palette of the item about to be shown, and shows the SliderClickerRotational control
 * only when the palette has more than one color. Every other category hides the palette.
 * ColorStuff then applies a chosen color index to the item on show.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class LivingRoomDecorInterface : MonoBehaviour {
	public DressLiving logicScript;
	public Transform btn0, btn1, btn2, btn3, btn4, btnLeft, btnRight, btnExit, btnSelect, btnCoins;
	/// <summary>
	/// Object that carries the SliderClickerRotational palette; it is shown and hidden together
	/// with forColoring.
	/// </summary>
	public Transform coloringScript;
	public GameObject forColoring;
	private Transform tempTransform;
	private Transform animatingTransform;
	/// <summary>
	/// Set by ClickDown and cleared once the bounce has played on release.
	/// </summary>
	private bool animButtonOn = false;
	public Transform ControlCoins;
	public Transform ControlFlow;
	private bool firstTime = true;

	public GameObject[] newItemBadges;
	public GameObject[] activeButtons;
	/// <summary>
	/// Category highlighted last; the arrows browse within it, and it decides whether the palette
	/// applies.
	/// </summary>
	private int activeButtonIndex;

	public TextMesh ElementName;
	public TextMesh ElementNameFront;


	// Use this for initialization
	void OnEnable() {
		// The screen always opens on category 0, which never shows the palette here, so the
		// coloring controls are hidden on open.
		CheckNewElements();
		logicScript.ViewElement(0, logicScript.getActiveElementIndex(0)); // nalozi postojecu prvu sliku koja je postavljena
		ButtonSetActive(0); // imitira pritisak na dugme prve kategorije
		DeactivateColoringButtons();
		SetElementText(logicScript.GetCurrentElementName());
		SetAppropriateSelectButton();
	}
		

	public enum SelectButtonType { Selected, LockedUntil, Select, Premium, Buy };
	private enum NextOrPrev { next, previous };

	/// <summary>
	/// Resets all badges. Then, for each category with a nonzero unseen count, it shows that
	/// category's badge and writes the count to the TextMesh on child 1, falling back to child 0.
	/// The unseen list must not have more entries than there are badges.
	/// </summary>
	public void CheckNewElements() {
		for (int i = 0; i < newItemBadges.Length; i++) {
			newItemBadges[i].gameObject.SetActive (false);
		}
		List<int> newElementList = logicScript.GetCategoryIndecesAndElementsNumberForUnseenElements ();
		for (int i = 0; i < newElementList.Count; i++) {
			if (newElementList [i] > 0) {
				newItemBadges [i].SetActive (true);
				if (newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh> () != null)
					newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh> ().text = newElementList [i].ToString();
				else if (newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh> () != null)
					newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh> ().text = newElementList [i].ToString();

			}
		}
	}

	/// <summary>
	/// Separate checks run in turn for the current item's select, premium, purchase and locked
	/// states.
	/// </summary>
	void ClickedSelectedButton() {
		if (logicScript.IsCurrentElementSelect()){ 
			if (logicScript.IsCurrentElementSelected())
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			else
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
            logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
			logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex());
			SetSelectButton (SelectButtonType.Selected);
		}
		// Premium items need the full game; the logic is wound down before the full-screen offer
		// replaces this screen.
		if (logicScript.IsCurrentElementPremium() && !ConstSet.fullGame) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
			logicScript.SetOnEnd ();
			logicScript.GetActiveData ();
			ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame ();
		}
		if (logicScript.IsCurrentElementBuyable ()) {
			// A purchase needs a price no higher than the coin count; a price of 30 with 20 coins
			// opens the not-enough-coins dialog instead.
			if (logicScript.getCurrentElementPrice () <= ConstSet.coinsCount) {
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
				// Coins are taken first; then the item is marked bought and made active for its
				// category, like a selection.
				ControlCoins.GetComponent<CoinsController> ().SmanjiBrojKoina (logicScript.getCurrentElementPrice ());
				logicScript.SetCurrentElementBought ();
				logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
				logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());
				SetSelectButton (SelectButtonType.Selected);
			} else {
				SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
				logicScript.SetOnEnd ();
				ControlFlow.GetComponent<ControlFlow>().DialogNotEnoughCoins ();
			}

		
		}
		if (logicScript.IsCurrentElementLocked ()) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
		}
	}

	void OnDisable()
	{
        // Whatever hides the screen, the logic gets SetOnEnd followed by GetActiveData, the same
        // pair that Exit and the coins button call.
        logicScript.SetOnEnd();
        logicScript.GetActiveData ();
	}


	/// <summary>
	/// Stores the button to animate; the bounce plays at the next mouse release.
	/// </summary>
	void ClickDown(Transform button) {
		animButtonOn = true;
		animatingTransform = button;
	}

	/// <summary>
	/// After 0.2 seconds, reloads the item name text from the logic.
	/// </summary>
	IEnumerator TestLocal() {
		yield return new WaitForSeconds(0.2f);
		SetElementText(logicScript.GetCurrentElementName());
	}

	void Update() {

		// Escape leaves the screen unless a dialog is open.
		if (Input.GetKeyUp (KeyCode.Escape) && !ConstSet.dialogActive) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			Exit();
		}
		// The press remembers which button was hit, and the release acts only if it hits that same
		// button, so dragging off a button cancels the tap.
		if (Input.GetMouseButtonDown(0))
		{
			tempTransform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) 
			{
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
			if (animButtonOn) {
				// Bounce3 is set back to 0 and played again on the pressed button, on every
				// release.
				animatingTransform.GetComponent<Animation>()["Bounce3"].time = 0;
				animatingTransform.GetComponent<Animation>().Play("Bounce3");
				animButtonOn = false;
			}
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit testHit;
			if (Physics.Raycast(ray, out testHit) && testHit.transform == tempTransform) {
					if (testHit.transform == btn0) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// Categories without coloring hide the palette before browsing.
						DeactivateColoringButtons ();
                        ClickOnButton(0, NextOrPrev.next);
					}
					if (testHit.transform == btn1) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
                        ClickOnButton(1, NextOrPrev.next);
					}
					if (testHit.transform == btn2) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// The palette is set up before ClickOnButton because it reads the next
						// item's index while category 2 still shows the old item.
						ActivateColoringButtons (2, NextOrPrev.next);
                        ClickOnButton(2, NextOrPrev.next);
                    }
					if (testHit.transform == btn3) {                        
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
                        ClickOnButton(3, NextOrPrev.next);
					}
					if (testHit.transform == btn4) {                        
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						DeactivateColoringButtons ();
                        ClickOnButton(4, NextOrPrev.next);
					}
					// The arrows keep the palette only while category 2 is highlighted, and set it
					// up for the previous or next item before ClickOnButton moves there.
					if (testHit.transform == btnLeft) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// za coloranje
						if (activeButtonIndex != 2) { // fiksno
							DeactivateColoringButtons ();
						} else {
							ActivateColoringButtons (activeButtonIndex, NextOrPrev.previous);
						}
                        ClickOnButton(activeButtonIndex, NextOrPrev.previous);
                    }
					if (testHit.transform == btnRight) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						if (activeButtonIndex != 2) { // fiksno
							DeactivateColoringButtons ();
						} else {
							ActivateColoringButtons (activeButtonIndex, NextOrPrev.next);
						}
                        ClickOnButton(activeButtonIndex, NextOrPrev.next);
					}
					if (testHit.transform == btnSelect) {
						ClickedSelectedButton ();
					}
					if (testHit.transform == btnCoins) {
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        logicScript.SetOnEnd();
                        logicScript.GetActiveData();
						ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop ();
					}
					if (testHit.transform == btnExit) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						Exit();

					}
			}
		}

    }


	/// <summary>
	/// Winds down the logic, then ControlFlow returns to the living-room view.
	/// </summary>
	void Exit() {
        logicScript.SetOnEnd();
        logicScript.GetActiveData ();
		ControlFlow.GetComponent<ControlFlow>().ActivateLivingRoom();
	}
	/// <summary>
	/// Resets the other categories and highlights this one, then moves. Forward goes to an unseen
	/// item while the category has any left, and otherwise to the next item; backward always goes
	/// to the previous item. The name, badges and select button are then refreshed for the new
	/// item.
	/// </summary>
	void ClickOnButton(int buttonIndex, NextOrPrev nextOrPrev) {
        logicScript.ResetOtherElements(buttonIndex);
		ButtonSetActive(buttonIndex);
		if (nextOrPrev == NextOrPrev.next) {         
			if (logicScript.getUnseenElements (buttonIndex).Count > 0) {
				logicScript.ViewNextUnseenElement (buttonIndex);
			} else {
				logicScript.ViewNextElement (buttonIndex);
			}
		} else {
			logicScript.ViewPrevElement (buttonIndex);
		}
		SetElementText (logicScript.GetCurrentElementName ());
		CheckNewElements ();
		SetAppropriateSelectButton ();
	}



	/// <summary>
	/// Exactly one highlight stays on; the index is also kept for the arrows and for the category-2
	/// palette check.
	/// </summary>
	private void ButtonSetActive(int buttonIndex) {
		for (int i = 0; i < activeButtons.Length; i++) {
			activeButtons[i].SetActive (false);
		}
		activeButtons[buttonIndex].SetActive (true);
		activeButtonIndex = buttonIndex;
	}

	/// <summary>
	/// Hides both the palette control and its companion object.
	/// </summary>
	private void DeactivateColoringButtons() {
		coloringScript.gameObject.SetActive (false);
		forColoring.SetActive (false);
	}
	/// <summary>
	/// Applies colorIndex to the item currently shown in the current category, passing the index to
	/// ColorElement unchanged.
	/// </summary>
	public void ColorStuff(int colorIndex) {
		logicScript.ColorElement (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()), colorIndex);
	}

		

	/// <summary>
	/// Looks one step ahead in the given direction, because it runs before the category moves. A
	/// palette of length 0 or 1 hides the controls. With a length of 4, the four colors of the next
	/// or previous item and that item's current color index go to Setuj_Vrednosti, and the controls
	/// are shown.
	/// </summary>
	private void ActivateColoringButtons(int testCategoryIndex, NextOrPrev nextOrPrev) {
		int colorPaletteLength = 0;
		if (nextOrPrev == NextOrPrev.next) {
			colorPaletteLength = logicScript.getColorPaletteLengthForNextElement (testCategoryIndex);
		} else {
			colorPaletteLength = logicScript.getColorPaletteLengthForPreviousElement (testCategoryIndex);
		}
		if (colorPaletteLength > 1 && (nextOrPrev == NextOrPrev.next)) {
			Color[] colors = logicScript.getColorsForElement(testCategoryIndex, logicScript.getNextElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational> ().Setuj_Vrednosti(colors, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getNextElementIndex (testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);
		} else if (colorPaletteLength > 1 && (nextOrPrev == NextOrPrev.previous)) {
			Color[] colors = logicScript.getColorsForElement (testCategoryIndex, logicScript.getPreviousElementIndex (testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational>().Setuj_Vrednosti(colors, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getPreviousElementIndex (testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);
		} else {
			DeactivateColoringButtons ();
		}
	}
	/// <summary>
	/// Shows the category's current item again, then shows its palette when it has more than one
	/// color, and hides the controls otherwise.
	/// </summary>
	private void ActivateColoringButtonsForCurrentElement(int testCategoryIndex) {
		logicScript.ViewElement (testCategoryIndex, logicScript.getCurrentElementIndex (testCategoryIndex));
		int colorPaletteLength = logicScript.getColorPaletteLengthForCurrentElement (logicScript.getCurrentElementIndex (testCategoryIndex));
		if (colorPaletteLength > 1) {
			Color[] colors = logicScript.getColorsForElement(testCategoryIndex, logicScript.getCurrentElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational>().Setuj_Vrednosti(colors, logicScript.getCurrentColorIndex (testCategoryIndex, logicScript.getCurrentElementIndex (testCategoryIndex)));
			coloringScript.gameObject.SetActive (true);
			forColoring.SetActive (true);
		} else {
			DeactivateColoringButtons ();
		}
	}

	public void SetElementText(string texttt) {
		ElementName.text = texttt;
		ElementNameFront.text = texttt;
    }
	/// <summary>
	/// Picks the select button's mode by the first match: Selected, LockedUntil, Select, Premium
	/// (only without the full game), then Buy. With no match, the button stays as it was.
	/// </summary>
	public void SetAppropriateSelectButton() {
		if (logicScript.IsCurrentElementSelected ()) {
			SetSelectButton (SelectButtonType.Selected);
		} else if (logicScript.IsCurrentElementLocked ()) {
			SetSelectButton (SelectButtonType.LockedUntil);
		} else if (logicScript.IsCurrentElementSelect ()) {
			SetSelectButton (SelectButtonType.Select);
		} else if (logicScript.IsCurrentElementPremium () && !ConstSet.fullGame) {
			SetSelectButton (SelectButtonType.Premium);
		} else if (logicScript.IsCurrentElementBuyable ()) {
			SetSelectButton (SelectButtonType.Buy);
		} 
	}

	/// <summary>
	/// Translates to SelectButtonInterface's modes; the locked and buy modes also set the unlock
	/// level or price text from the current item.
	/// </summary>
	public void SetSelectButton(SelectButtonType selectButtType) {
		if (selectButtType == SelectButtonType.Selected) {
			btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Selected);
		} else if (selectButtType == SelectButtonType.LockedUntil) {
			btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.LockedUntilLevel);
			btnSelect.GetComponent<SelectButtonInterface>().SetUnlockAtLevelText(logicScript.getCurrentElementUnlockLvl());
		} else if (selectButtType == SelectButtonType.Select) { // moze da se selektuje
			btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Select);
		} else if (selectButtType == SelectButtonType.Premium) { // treba da se kupi fullGame
			btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Premium);
		} else if (selectButtType == SelectButtonType.Buy) { // da se kupi sa novcem
			btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Buy);
			btnSelect.GetComponent<SelectButtonInterface>().SetBuyPriceText(logicScript.getCurrentElementPrice());
		} 
	}

	/// <summary>
	/// Writes the given colors to the log as one line, each color preceded by a space.
	/// </summary>
	private void PrintColorArray(Color[] colorsForMenu) {
		string testString = string.Empty;
		for (int i = 0; i < colorsForMenu.Length; i++) {
			testString += " " + colorsForMenu[i].ToString ();
		}
		Debug.Log ("lista boja je : " + testString);
	}

}
