/*
 * Runs the bedroom decorating menu: six category buttons, left and right arrows, a select button
 * that picks, buys or opens the full-game offer, and coins and exit buttons, all backed by the
 * DressBedRoom logic script. Each tap acts only when press and release hit the same collider. It
 * then asks the logic script to change the viewed element and refreshes the name labels, the
 * new-item badges and the select button from it. This menu has no colour picker. The logic state
 * is saved with SetOnEnd and GetActiveData whenever the menu closes or hands off to another
 * screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class BedroomDecorInterface : MonoBehaviour {
	public DressBedRoom logicScript;
	/// <summary>
	/// Category buttons; btnN opens category N and highlights activeButtons[N].
	/// </summary>
	public Transform btn0;
	public Transform btn1;
	public Transform btn2;
	public Transform btn3;
	public Transform btn4;
	public Transform btn5;

	public Transform btnLeft;
	public Transform btnRight;
	public Transform btnExit;
	public Transform btnSelect;
	public Transform btnCoins;

	/// <summary>
	/// Transform hit on mouse press; the release must hit the same one for the button to act.
	/// </summary>
	private Transform tempTransform;
	private Transform animatingTransform;

	/// <summary>
	/// Set by ClickDown; makes the next release replay the Bounce3 animation on animatingTransform.
	/// </summary>
	private bool animButtonOn =false;

	public GameObject[] activeButtons;
	/// <summary>
	/// Category the arrows step through; set only by ButtonSetActive.
	/// </summary>
	private int activeButtonIndex = 0;

	public Transform ControlFlow;
	public Transform ControlCoins;

	/// <summary>
	/// Badges indexed by category, matching the unseen-count list.
	/// </summary>
	public GameObject[] newItemBadges;

	public TextMesh ElementName;
	public TextMesh ElementNameFront;

	public enum SelectButtonType{
		Selected,
		LockedUntil,
		Select,
		Premium,
		Buy
	}
	private enum NextOrPrev{
		next,
		previous
	}


	/// <summary>
	/// Every opening resets the view to category 0 and its active element, then refreshes the label
	/// and the select button.
	/// </summary>
	void OnEnable(){
		CheckNewElements ();
		logicScript.ViewElement (0, logicScript.getActiveElementIndex (0));
		ButtonSetActive (0);
		SetElementText(logicScript.GetCurrentElementName());
		SetAppropriateSelectButton();

	}

	/// <summary>
	/// Hides every badge, then shows one per category whose unseen count is above 0. For example,
	/// counts [2, 0, 0, 0, 0, 5] show badges 0 and 5 reading "2" and "5".
	/// </summary>
	public void CheckNewElements(){

		for (int i = 0; i < newItemBadges.Length; i++) {
			newItemBadges [i].gameObject.SetActive(false);	
		}


		List<int> newElementsOnCategories = logicScript.GetCategoryIndecesAndElementsNumberForUnseenElements ();


		for (int i = 0; i < newElementsOnCategories.Count; i++) {
			if (newElementsOnCategories[i] > 0) {

				newItemBadges [i].SetActive (true);
				// Child 1 is tried before child 0 for the count text, so a badge needs two
				// children.
				if (newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh>() != null) {
					newItemBadges [i].transform.GetChild (1).GetComponent<TextMesh>().text = newElementsOnCategories [i].ToString();	
				} else if (newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh>()!= null) {
					newItemBadges [i].transform.GetChild (0).GetComponent<TextMesh>().text = newElementsOnCategories [i].ToString();	
				}
			}


		}

	}

	/// <summary>
	/// The select, premium, buy and locked checks are independent ifs evaluated in order against
	/// the current state.
	/// </summary>
	void ClickedSelectedButton(){
		if (logicScript.IsCurrentElementSelect ()) {
			//izaberi
			if (logicScript.IsCurrentElementSelected ()) {
				SoundController.sc.PlaySound (SoundIndex.zvuk_close);
			} else {
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
			}
			logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
			logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());
			SetSelectButton (SelectButtonType.Selected);

		} 

		// Shown only without the full game: state is saved, then the full-game offer screen opens.
		if (logicScript.IsCurrentElementPremium () && !ConstSet.fullGame) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);

			logicScript.SetOnEnd ();
			logicScript.GetActiveData ();
			ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame ();

		} 

		if (logicScript.IsCurrentElementBuyable ()) {
			//ukoliko ima dovoljno dinara 
			if (logicScript.getCurrentElementPrice () <= ConstSet.coinsCount) {
				// Price at or below the coin count buys: with 30 coins a price of 30 passes, 31
				// does not. Coins are deducted, then the element is marked bought, made active and
				// stored.
				SoundController.sc.PlaySound (SoundIndex.zvuk_coinsSpent);
				ControlCoins.GetComponent<CoinsController>().SmanjiBrojKoina (logicScript.getCurrentElementPrice());
				logicScript.SetCurrentElementBought ();
				logicScript.SetActiveProp (logicScript.getCurrentCategoryIndex (), logicScript.getCurrentElementIndex (logicScript.getCurrentCategoryIndex ()));
				logicScript.SetActiveDataForCategory (logicScript.getCurrentCategoryIndex ());

				SetSelectButton (SelectButtonType.Selected);
			} else {
				//dialog, skoci u prodavnicu!
				SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
				// Too few coins saves with SetOnEnd and opens the not-enough-coins dialog.
				logicScript.SetOnEnd ();
				ControlFlow.GetComponent<ControlFlow> ().DialogNotEnoughCoins ();
			}

		}
		if (logicScript.IsCurrentElementLocked ()) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_refillCoins);
		}
	}

	/// <summary>
	/// Disabling the menu by any route saves the logic state.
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

		// Escape exits like the exit button while no dialog is open.
		if (Input.GetKeyUp (KeyCode.Escape) && !ConstSet.dialogActive) {
			SoundController.sc.PlaySound (SoundIndex.zvuk_close);

			Exit ();	
		}



		// Press phase: remember which of the known buttons the ray hit.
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
			// Replays the pressed button's bounce from time 0 on release.
			if(animButtonOn){
				animatingTransform.GetComponent<Animation> ()["Bounce3"].time = 0.0f;
				animatingTransform.GetComponent<Animation> ().Play ("Bounce3");


				animButtonOn =false;
			}

			Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit1;

			if (Physics.Raycast (ray1, out hit1)) {
				// Acts only if the release lands on the button recorded at press.
				if (hit1.transform == tempTransform) {

					if (hit1.transform == btn0) {

						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (0, NextOrPrev.next);

					}
					if (hit1.transform == btn1) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (1, NextOrPrev.next);
					}

					if (hit1.transform == btn2) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (2, NextOrPrev.next);
					}

					if (hit1.transform == btn3) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (3, NextOrPrev.next);
					}
					if (hit1.transform == btn4) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (4, NextOrPrev.next);
					}

					if (hit1.transform == btn5) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (5, NextOrPrev.next);
					}

					if (hit1.transform == btnLeft) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						// Arrows reuse ClickOnButton on the active category, so they also reset
						// other elements and refresh badges.
						ClickOnButton (activeButtonIndex, NextOrPrev.previous);
					}
					if (hit1.transform == btnRight) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						ClickOnButton (activeButtonIndex, NextOrPrev.next);
					}
					if (hit1.transform == btnSelect) {
						
						ClickedSelectedButton();
					}
					if (hit1.transform == btnCoins) {
						
						SoundController.sc.PlaySound (SoundIndex.zvuk_close);
						logicScript.SetOnEnd ();
						logicScript.GetActiveData ();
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
	/// Saves state, then returns to the bedroom scene view.
	/// </summary>
	void Exit(){
		logicScript.SetOnEnd ();
		logicScript.GetActiveData ();
		ControlFlow.GetComponent<ControlFlow> ().ActivateBedRoom ();
	}

	/// <summary>
	/// Resets the other elements, highlights the category, then moves forward, preferring unseen
	/// elements while any remain, or moves back to the previous element.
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
		

		// Refreshing after the step keeps the label, badges and select button in sync with the new
		// element.
		SetElementText (logicScript.GetCurrentElementName ());
		CheckNewElements ();
		SetAppropriateSelectButton ();
	
	}


	/// <summary>
	/// The first matching state wins, in the order Selected, Locked, Select, Premium (only without
	/// the full game), Buy. If none matches, the button is left unchanged.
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
			// The locked look also shows the level at which the element unlocks.
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.LockedUntilLevel);
			btnSelect.GetComponent<SelectButtonInterface> ().SetUnlockAtLevelText( logicScript.getCurrentElementUnlockLvl());
		} else if (selectButtType == SelectButtonType.Select) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Select);
		} else if (selectButtType == SelectButtonType.Premium) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Premium);
		} else if (selectButtType == SelectButtonType.Buy) {
			btnSelect.GetComponent<SelectButtonInterface> ().Activate (SelectButtonInterface.SelectButtonType.Buy);
			// The buy look also shows the element's price.
			btnSelect.GetComponent<SelectButtonInterface> ().SetBuyPriceText (logicScript.getCurrentElementPrice());
		} 

	}


	/// <summary>
	/// Leaves only the chosen highlight visible and records it for the arrows; the index must exist
	/// in activeButtons.
	/// </summary>
	void ButtonSetActive(int buttonIndex){
		for (int i = 0; i < activeButtons.Length; i++) {
			activeButtons [i].SetActive (false);
		}

		activeButtons [buttonIndex].SetActive (true);
		activeButtonIndex = buttonIndex;
	}

	public void SetElementText(string texttt){
		ElementName.text = texttt;
		ElementNameFront.text = texttt;
	
	}
}
