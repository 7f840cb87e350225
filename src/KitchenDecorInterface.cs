/*
 * Drives the kitchen decoration screen: it turns taps on the category, arrow, select, coins and
 * exit buttons into calls on the DressKitchen logic, then shows that logic's state as the
 * highlighted category, the item name, new-item badges and the select button's mode. Update counts
 * a tap as a press and a release on the same collider, then sends it to ClickOnButton for browsing
 * or to ClickedSelectedButton for picking or buying. Each browse step keeps one order: reset the
 * other categories, highlight, move to the next or previous item, then refresh the name, badges
 * and select button. Every way off the screen first calls SetOnEnd and then GetActiveData on the
 * logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class KitchenDecorInterface : MonoBehaviour {
	public DressKitchen logicScript;
	/// <summary>
	/// Scene colliders that raycast hits are compared against by reference; btn0 to btn5 stand for
	/// category indices 0 to 5.
	/// </summary>
	public Transform btn0, btn1, btn2, btn3, btn4, btn5, btnLeft, btnRight, btnExit, btnSelect, btnCoins;

	private Transform tempTransform;
	/// <summary>
	/// Button that last called ClickDown; it plays Bounce3 on the next mouse release while
	/// animButtonOn is set.
	/// </summary>
	private Transform animatingTransform;
	private bool animButtonOn = false;
	/// <summary>
	/// One highlight object per category button, indexed like the categories; ButtonSetActive keeps
	/// only one of them on.
	/// </summary>
	public GameObject[] activeButtons;
	/// <summary>
	/// Category highlighted last; the left and right arrows browse within it.
	/// </summary>
	private int activeButtonIndex;

	public Transform ControlFlow;
	public Transform ControlCoins;

	/// <summary>
	/// One badge per category: badge i shows entry i of the logic's list of unseen counts.
	/// </summary>
	public GameObject[] newItemBadges;

	public TextMesh ElementName;
	public TextMesh ElementNameFront;
	void OnEnable() {
		// Every time the screen is shown it opens on category 0 at that category's active element,
		// not where browsing last stopped.
		CheckNewElements();
		logicScript.ViewElement(0, logicScript.getActiveElementIndex(0)); // nalozi postojecu prvu sliku koja je postavljena
		ButtonSetActive(0); // imitira pritisak na dugme prve kategorije
		SetElementText(logicScript.GetCurrentElementName());
		SetAppropriateSelectButton();
    }

	public enum SelectButtonType { Selected, LockedUntil, Select, Premium, Buy };
	private enum NextOrPrev { next, previous };



	/// <summary>
	/// Hides every badge, then shows badge i only when category i has unseen items, and writes the
	/// count into the TextMesh on child 1, or on child 0 if child 1 has none. For counts {0, 3, 0}
	/// only badge 1 shows, reading 3. The list must not be longer than newItemBadges.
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
	/// These checks are separate ifs, not a chain, so each state the logic reports for the current
	/// item is handled in turn: select, premium offer, coin purchase, locked.
	/// </summary>
	void ClickedSelectedButton() {
		if (logicScript.IsCurrentElementSelect()){ 
			// An item that is already selected is handled the same way as one that is not; only
			// the sound differs.
			if (logicScript.IsCurrentElementSelected())
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			else
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
            // Makes the shown item active for its category, stores that choice, and switches the
            // button to Selected.
            logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
            logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
			SetSelectButton (SelectButtonType.Selected);
		}
		// Without the full game a premium item cannot be taken, so the logic is wound down before
		// the full-game offer opens.
		if (logicScript.IsCurrentElementPremium() && !ConstSet.fullGame) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
			logicScript.SetOnEnd ();
			logicScript.GetActiveData ();
			ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame ();
		}
		if (logicScript.IsCurrentElementBuyable ()) {
			// An equal amount is enough: a price of 50 with 50 coins buys the item and leaves 0.
			if (logicScript.getCurrentElementPrice () <= ConstSet.coinsCount) {
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
				// Coins are taken before the item is marked bought; the item is then applied like
				// a plain selection.
				ControlCoins.GetComponent<CoinsController> ().SmanjiBrojKoina (logicScript.getCurrentElementPrice ());
				logicScript.SetCurrentElementBought ();
				logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
				logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());
				SetSelectButton (SelectButtonType.Selected);
			} else {
				// When coins run short, only SetOnEnd runs before the dialog; the premium path
				// also calls GetActiveData.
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
        // Whatever route leaves the screen, the logic gets the same SetOnEnd then GetActiveData
        // pair that Exit and the coins button use.
        logicScript.SetOnEnd();
        logicScript.GetActiveData ();
	}


	/// <summary>
	/// Only records the button; the bounce itself waits for the mouse release in Update.
	/// </summary>
	void ClickDown(Transform button) {
		animButtonOn = true;
		animatingTransform = button;
	}

	void Update() {
		// Escape is ignored while a dialog is open.
		if (Input.GetKeyUp (KeyCode.Escape) && !ConstSet.dialogActive) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			Exit();
		}
		// A tap counts only when the press and the release raycasts hit the same button: the press
		// stores it in tempTransform and the release compares against it. Pressing btn1 and
		// releasing over btn2 does nothing.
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
				if (hit.transform == btn5) {
					tempTransform = btn5;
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
				// Setting Bounce3's time to 0 restarts it even if it is still playing; this runs
				// on every release, whether anything is hit or not.
				animatingTransform.GetComponent<Animation>()["Bounce3"].time = 0;
				animatingTransform.GetComponent<Animation>().Play("Bounce3");
				animButtonOn = false;
			}
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit testHit;
			if (Physics.Raycast(ray, out testHit) && testHit.transform == tempTransform) {
					if (testHit.transform == btn0) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        ClickOnButton(0, NextOrPrev.next);
					}
					if (testHit.transform == btn1) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        ClickOnButton(1, NextOrPrev.next);
					}
					if (testHit.transform == btn2) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        ClickOnButton(2, NextOrPrev.next);
					}
					if (testHit.transform == btn3) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        ClickOnButton(3, NextOrPrev.next);
					}
					if (testHit.transform == btn4) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        ClickOnButton(4, NextOrPrev.next);
					}
                    if (testHit.transform == btn5)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnButton(5, NextOrPrev.next);
                    }
					if (testHit.transform == btnLeft) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
                        // The arrows reuse the highlighted category, so pressing left after btn3
                        // steps back within category 3.
                        ClickOnButton(activeButtonIndex, NextOrPrev.previous);
                    }
					if (testHit.transform == btnRight) {                        
                        SoundController.sc.PlaySound (SoundIndex.zvuk_close);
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
	/// Winds down the logic, then hands control back to the kitchen view through ControlFlow.
	/// </summary>
	void Exit() {
        logicScript.SetOnEnd();
        logicScript.GetActiveData ();
		ControlFlow.GetComponent<ControlFlow>().ActivateKitchen();
	}
	/// <summary>
	/// The other categories are reset before this one is highlighted and moved. Moving forward
	/// jumps to an unseen item while the category still has one, and otherwise to the plain next
	/// item; moving back never looks at unseen items. Badges are counted again after the move so
	/// they match the item just viewed.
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
	/// The first state that matches wins: Selected, then LockedUntil, Select, Premium (only without
	/// the full game), then Buy. A premium item in the full game falls through to Buy if it can be
	/// bought; if nothing matches, the button keeps its previous mode.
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
	/// Maps this screen's enum onto SelectButtonInterface's modes; the locked and buy modes also
	/// fill in the unlock level or the price from the current item.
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
		
	public void SetElementText(string texttt) {
		ElementName.text = texttt;
		ElementNameFront.text = texttt;
	}
	/// <summary>
	/// Clears every highlight before turning one on, so exactly one stays on; buttonIndex must lie
	/// within activeButtons.
	/// </summary>
	private void ButtonSetActive(int buttonIndex) {
		for (int i = 0; i < activeButtons.Length; i++) {
			activeButtons[i].SetActive (false);
		}
		activeButtons[buttonIndex].SetActive (true);
		activeButtonIndex = buttonIndex;
	}
}
