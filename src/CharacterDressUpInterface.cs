/*
 * Runs the dress-up screen by turning pointer clicks on 3D buttons into calls on a DressCharacter,
 * then refreshing the highlights, element name, colour picker, select button and new-item badges.
 * A click is recorded in Update when the mouse goes down and acts only if the release ray hits the
 * same button. Category 0 holds costumes and is shown on its own. Categories 1 to 5 are shown
 * together with costumes hidden. The eye-colour button views category 5 but lights highlight 6.
 * activeButtonIndex carries the current highlight between clicks so the arrow buttons know which
 * category to step through.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterDressUpInterface : MonoBehaviour
{

    /// <summary>
    /// Direction for stepping through a category; the category buttons always pass next, and only
    /// the left arrow passes previous.
    /// </summary>
    private enum NextOrPrev
    {
        next,
        previous
    }


    public DressCharacter logicScript;
    
    public Transform btn0;
    public Transform btn1;
    public Transform btn2;
    public Transform btn3;
    public Transform btn4;
    public Transform btn5;
	public Transform btn6;    
	public Transform btnLeft;
    public Transform btnRight;
    public Transform btnExit;
    public Transform btnSelect;
	public Transform btnCoins;

	public Transform coloringScript;
	public GameObject forColoring;

    /// <summary>
    /// The button hit when the mouse went down; a release acts only when it hits this same
    /// transform.
    /// </summary>
    private Transform tempTransform;
    /// <summary>
    /// The button whose Bounce3 animation plays on the next release, but only while animButtonOn is
    /// true.
    /// </summary>
    private Transform animatingTransform;

    private bool animButtonOn;
    /// <summary>
    /// Highlight objects indexed like activeButtonIndex, so this array needs at least seven entries
    /// for the eye-colour index 6.
    /// </summary>
    public GameObject[] activeButtons;
    /// <summary>
    /// One badge per category, matched by position to the list of unseen counts in
    /// CheckNewElements.
    /// </summary>
    public GameObject[] newItemBadges;
	/// <summary>
	/// Highlight index in use: 0 for costumes, 1 to 5 for those categories, and 6 for eye colour,
	/// which has no arrows.
	/// </summary>
	private int activeButtonIndex;

    public TextMesh ElementName;
    public TextMesh ElementNameFront;

    public Transform ControlFlow;
    public Transform ControlCoins;

    private bool firstTime = true;


    // Use this for initialization
    void OnEnable()
    {
        // Badges are refreshed first, before any element is viewed on entry.
        CheckNewElements();
       
        // A stored value of 1 opens on costumes with whatever element DressCharacter already holds
        // as current; any other value, including a missing key, views category 1's current
        // element.
        if (PlayerPrefs.GetInt("costumeSelected") == 1)
        {
            ActivateArrows();
            Debug.Log("costume selected");
            MarkCostumesButton();
        }
        else
        {
            ActivateArrows();
            Debug.Log("costume not selected");

            logicScript.ViewElement(1, logicScript.getCurrentElementIndex(1));
            MarkNonCostumesButton(1);
        }
    }

    void CheckNewElements()
    {
        // Every badge is hidden first, so a category whose unseen count has dropped to zero loses
        // its badge.
        for (int i = 0; i < newItemBadges.Length; i++)
        {
            newItemBadges[i].gameObject.SetActive(false);
        }

        List<int> countOfNewElementsByCategory = logicScript.GetCategoryIndecesAndElementsNumberForUnseenElements();
        // Index i of the count list is a category index and picks newItemBadges[i], so the list
        // must be no longer than the badge array.
        for(int i=0; i<countOfNewElementsByCategory.Count; i++)
        {
            if(countOfNewElementsByCategory[i]>0)
            {
				newItemBadges[i].SetActive(true);
				// The count goes into child 1 if it carries a TextMesh, otherwise into child 0, so
				// each badge needs at least two children or GetChild(1) throws.
				if(newItemBadges[i].transform.GetChild(1).GetComponent<TextMesh>() != null)
				{
					newItemBadges[i].transform.GetChild(1).GetComponent<TextMesh>().text = countOfNewElementsByCategory[i].ToString();
				}
				else if(newItemBadges[i].transform.GetChild(0).GetComponent<TextMesh>() != null)
				{
					newItemBadges[i].transform.GetChild(0).GetComponent<TextMesh>().text = countOfNewElementsByCategory[i].ToString();
				}
            }
        }
    }

    /// <summary>
    /// Handles the select button according to the current element's state. The checks are separate
    /// ifs rather than an else chain, so each one reads the state as it stands after the earlier
    /// blocks have run.
    /// </summary>
    void ClickedSelectedButton()
    {
        // For a free element, the sound depends on whether it was already chosen, but in both
        // cases it is made active for its category and the button shows Selected.
        if (logicScript.IsCurrentElementSelect())
        {
            if (logicScript.IsCurrentElementSelected())
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_close);
            }
            else
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_coinsSpent);
            }

            logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
            logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
            SetSelectButton(SelectButtonType.Selected);
        }

        // Premium items lead to the full-game purchase screen only while the game is not fully
        // bought. The same SetOnEnd and GetActiveData pair as on leaving the screen runs first.
        if (logicScript.IsCurrentElementPremium() && !ConstSet.fullGame)
        {
            SoundController.sc.PlaySound(SoundIndex.zvuk_refillCoins);
            logicScript.SetOnEnd();
            logicScript.GetActiveData();

            ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame();
        }

        if (logicScript.IsCurrentElementBuyable())
        {
            // The price may equal the balance: with 50 coins, a 50-coin item is bought and the
            // balance passed to SmanjiBrojKoina is reduced by 50.
            if (logicScript.getCurrentElementPrice() <= ConstSet.coinsCount)
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_coinsSpent);

                ControlCoins.GetComponent<CoinsController>().SmanjiBrojKoina(logicScript.getCurrentElementPrice());

                // The element is marked bought before it is made active, then the button switches
                // straight to Selected.
                logicScript.SetCurrentElementBought();
                logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
                logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
                SetSelectButton(SelectButtonType.Selected);

            }
            else
            {
                // Too few coins: SetOnEnd runs and the coins dialog opens, and nothing is bought.
                SoundController.sc.PlaySound(SoundIndex.zvuk_refillCoins);
                logicScript.SetOnEnd();

                ControlFlow.GetComponent<ControlFlow>().DialogNotEnoughCoins();
            }
        }

        // Locked elements only play a sound here; their unlock level is already shown by
        // SetSelectButton.
        if(logicScript.IsCurrentElementLocked())
        {
            SoundController.sc.PlaySound(SoundIndex.zvuk_refillCoins);
        }
    }

    /// <summary>
    /// Leaving the screen by any route runs the same SetOnEnd and GetActiveData pair used before
    /// the shop, the purchase screen and Exit.
    /// </summary>
    void OnDisable()
    {
        logicScript.SetOnEnd();
        logicScript.GetActiveData();
    }

    void MarkCostumesButton()
    {
        logicScript.ActivateCostumes();
        logicScript.DeactivateAllButCostumes();
        // Costumes have no colour picker, so it is always hidden here.
        DeactivateColoringButtons();

        ButtonSetActive(0);
        SetElementText(logicScript.GetCurrentElementName());

        SetAppropriateSelectButton();
    }


    /// <summary>
    /// Unlike MarkCostumesButton, this re-views the category's current element inside
    /// ActivateColoringButtonsForCurrentElement before the name and select button are read.
    /// </summary>
    void MarkNonCostumesButton(int categoryIndex)
    {
        logicScript.ActivateAllButCostumes();
        logicScript.DeactivateCostumes();
        ActivateColoringButtonsForCurrentElement(categoryIndex);

        ButtonSetActive(categoryIndex);
        SetElementText(logicScript.GetCurrentElementName());

        SetAppropriateSelectButton();
    }

    /// <summary>
    /// Shows costumes, moving to a new costume or stepping within costumes. Afterwards the
    /// highlight, name, select button and badges are refreshed from the element left current.
    /// </summary>
    void ClickOnCostumesButton(NextOrPrev nextOrPrev)
    {
        ActivateArrows();
        logicScript.ResetElements();

        // Coming from another category: that category is reset, then the first unseen costume is
        // shown if any exist, otherwise the active costume rather than the current one.
        if (logicScript.getCurrentCategoryIndex() != 0)
        {
            logicScript.ResetCategory(logicScript.getCurrentCategoryIndex());

            logicScript.ActivateCostumes();
            logicScript.DeactivateAllButCostumes();
            DeactivateColoringButtons();

            if (logicScript.getUnseenElements(0).Count > 0)
            {
                logicScript.ViewNextUnseenElement(0);
            }
            else
            {
                logicScript.ViewElement(0,logicScript.getActiveElementIndex(0));
            }

            // Costume element 0 is stepped past: if a view lands on index 0, one more step is
            // taken in the same direction.
            if (logicScript.getCurrentElementIndex(0) == 0)
            {
                logicScript.ViewNextElement(0);
            }

        }
        else
        {
            logicScript.ActivateCostumes();
            logicScript.DeactivateAllButCostumes();
            DeactivateColoringButtons();
            // Already on costumes: next prefers unseen costumes before plain stepping, while
            // previous always steps back by one.
            if (nextOrPrev == NextOrPrev.next)
            {
                if (logicScript.getUnseenElements(0).Count > 0)
                {
                    logicScript.ViewNextUnseenElement(0);
                }
                else
                {
                    logicScript.ViewNextElement(0);
                }
                if (logicScript.getCurrentElementIndex(0) == 0)
                {
                    logicScript.ViewNextElement(0);
                }
            }
            else
            {
                logicScript.ViewPrevElement(0);
                if (logicScript.getCurrentElementIndex(0) == 0)
                {
                    logicScript.ViewPrevElement(0);
                }
            }
        }

        ButtonSetActive(0);

        SetElementText(logicScript.GetCurrentElementName());

        SetAppropriateSelectButton();

        CheckNewElements();
    }

    /// <summary>
    /// Same flow as ClickOnCostumesButton for categories 1 to 5, except there is no skip of element
    /// 0, and a new category opens on its current element instead of its active one when it has
    /// nothing unseen.
    /// </summary>
    void ClickOnNonCostumesButton(int categoryIndex, NextOrPrev nextOrPrev)
    {
        ActivateArrows();
        logicScript.ResetElements();

        if (categoryIndex != logicScript.getCurrentCategoryIndex())
        {
            logicScript.ResetCategory(logicScript.getCurrentCategoryIndex());


            logicScript.ActivateAllButCostumes();
            logicScript.DeactivateCostumes();

            if (logicScript.getUnseenElements(categoryIndex).Count > 0)
            {
                logicScript.ViewNextUnseenElement(categoryIndex);
            }
            else
            {
				logicScript.ViewElement( categoryIndex,logicScript.getCurrentElementIndex(categoryIndex));
            }
        }
        else
        {
            logicScript.ActivateAllButCostumes();
            logicScript.DeactivateCostumes();
            if (nextOrPrev == NextOrPrev.next)
            {
                if (logicScript.getUnseenElements(categoryIndex).Count > 0)
                {
                    logicScript.ViewNextUnseenElement(categoryIndex);
                }
                else
                {
                    logicScript.ViewNextElement(categoryIndex);
                }
            }
            else
            {
                logicScript.ViewPrevElement(categoryIndex);
            }
        }

        // This re-views the category's current element and then shows or hides the colour picker,
        // so it must come before the name and select button are read.
        ActivateColoringButtonsForCurrentElement(categoryIndex);
        ButtonSetActive(categoryIndex);

        SetElementText(logicScript.GetCurrentElementName());


        SetAppropriateSelectButton();

        // Badges are refreshed last, so their counts come from the state after this click's view.
        CheckNewElements();
    }

	/// <summary>
	/// Eye colour uses category 5's data but highlight 6, and it hides the arrows. The arrow
	/// handlers in Update also ignore index 6.
	/// </summary>
	void ClickOnEyeColorButton()
	{
        DeActivateArrows();
        logicScript.ResetElements();

        logicScript.ResetCategory(logicScript.getCurrentCategoryIndex());
        logicScript.ActivateAllButCostumes();
        logicScript.DeactivateCostumes();
		// Unlike the other buttons, this always calls ViewNextNewElement and does not check for
		// unseen elements first.
		logicScript.ViewNextNewElement(5);
		ActivateColoringButtonsForCurrentElement(5);

		ButtonSetActive(6);

		SetElementText(logicScript.GetCurrentElementName());

		SetAppropriateSelectButton();

		CheckNewElements();

    }

    void DeActivateArrows()
    {
        btnLeft.gameObject.SetActive(false);
        btnRight.gameObject.SetActive(false);
    }

    void ActivateArrows()
    {
        btnLeft.gameObject.SetActive(true);
        btnRight.gameObject.SetActive(true);
    }

    /// <summary>
    /// Clears every highlight and then lights one. The index must be within activeButtons, and it
    /// is remembered for the arrow buttons.
    /// </summary>
    void ButtonSetActive(int buttonIndex)
    {
        for (int i = 0; i < activeButtons.Length; i++)
        {
            activeButtons[i].SetActive(false);
        }
        activeButtons[buttonIndex].SetActive(true);
		activeButtonIndex = buttonIndex;
    }

	void DeactivateColoringButtons()
	{
		coloringScript.gameObject.SetActive(false);
		forColoring.SetActive (false);
	}

	/// <summary>
	/// Public entry with a colour index; it recolours the current element of whichever category is
	/// current.
	/// </summary>
	public void ColorStuff(int colorIndex)
	{
		logicScript.ColorElement ( logicScript.getCurrentCategoryIndex(),logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()),  colorIndex);
	}

	/// <summary>
	/// The element is viewed again before its palette is read. A palette longer than one colour
	/// fills the picker with those colours and preselects the element's current colour index; a
	/// single colour or none hides the picker. For example, a palette of 3 colours shows the picker
	/// with 3 entries.
	/// </summary>
	void ActivateColoringButtonsForCurrentElement(int testCategoryIndex)
	{
		logicScript.ViewElement(testCategoryIndex,logicScript.getCurrentElementIndex(testCategoryIndex));

		// The palette length is looked up by element index alone, while the colours and the colour
		// index below use both category and element.
		int colorPaletteLength = logicScript.getColorPaletteLengthForCurrentElement(logicScript.getCurrentElementIndex(testCategoryIndex));

		if (colorPaletteLength > 1)
		{
			Color[] colorsForMenu = logicScript.getColorsForElement(testCategoryIndex,logicScript.getCurrentElementIndex(testCategoryIndex));
			coloringScript.GetComponent<SliderClickerRotational>().Setuj_Vrednosti(colorsForMenu,logicScript.getCurrentColorIndex(testCategoryIndex,logicScript.getCurrentElementIndex(testCategoryIndex)));
			coloringScript.gameObject.SetActive(true);
			forColoring.SetActive (true);


		}
		else
		{
			DeactivateColoringButtons();
		}
	}

    public void SetElementText(string texttt)
    {
        // The same text is written to both text meshes so they always match.
        ElementName.text = texttt;
        ElementNameFront.text = texttt;       
    }

    public enum SelectButtonType
    {
        Selected,
        LockedUntil,
        Select,
        Premium,
        Buy
    }

    /// <summary>
    /// Priority order is Selected, then LockedUntil, then Select, then Premium (only when the full
    /// game is not bought), then Buy. If none apply, the button keeps the state it had before.
    /// </summary>
    public void SetAppropriateSelectButton()
    {
        if (logicScript.IsCurrentElementSelected())
        {
           
            SetSelectButton(SelectButtonType.Selected);
        }
        else if (logicScript.IsCurrentElementLocked())
        {
            SetSelectButton(SelectButtonType.LockedUntil);
        }
        else if(logicScript.IsCurrentElementSelect())
        {           
            SetSelectButton(SelectButtonType.Select);
        }
        else if (logicScript.IsCurrentElementPremium() && !ConstSet.fullGame)
        {
            SetSelectButton(SelectButtonType.Premium);
        }
        else if(logicScript.IsCurrentElementBuyable())
        {
            
            SetSelectButton(SelectButtonType.Buy);
        }
    }

    /// <summary>
    /// Maps this screen's enum onto SelectButtonInterface's own. Only LockedUntil and Buy also
    /// write a number: the unlock level or the price.
    /// </summary>
    public void SetSelectButton(SelectButtonType selectButtType)
    {
        if (selectButtType == SelectButtonType.Selected)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Selected);
        }
        else if (selectButtType == SelectButtonType.LockedUntil)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.LockedUntilLevel);
            btnSelect.GetComponent<SelectButtonInterface>().SetUnlockAtLevelText(logicScript.getCurrentElementUnlockLvl());
        }
        else if(selectButtType == SelectButtonType.Select)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Select);
        }
        else if(selectButtType == SelectButtonType.Premium)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Premium);
        }
        else if (selectButtType == SelectButtonType.Buy)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Buy);
            btnSelect.GetComponent<SelectButtonInterface>().SetBuyPriceText(logicScript.getCurrentElementPrice());
        }
    }


    void ClickDown(Transform button)
    {
        animButtonOn = true;
        animatingTransform = button;
    }

    void Update()
    {
        
            // Escape works only while no dialog is active, and it plays the same click sound as
            // the exit button.
            if (Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                Exit();
            }
        

        // On press, this only records which button the ray hit; no action runs until release.
        if (Input.GetMouseButtonDown(0))
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit lookTarget;

            tempTransform = null;
            if (Physics.Raycast(ray, out lookTarget))
            {
                if (lookTarget.transform == btn0)
                {
                    tempTransform = btn0;
                }
                if (lookTarget.transform == btn1)
                {
                    tempTransform = btn1;
                }
                if (lookTarget.transform == btn2)
                {
                    tempTransform = btn2;
                }
                if (lookTarget.transform == btn3)
                {
                    tempTransform = btn3;
                }
                if (lookTarget.transform == btn4)
                {
                    tempTransform = btn4;
                }
                if (lookTarget.transform == btn5)
                {
                    tempTransform = btn5;
                }
				if (lookTarget.transform == btn6)
				{
					tempTransform = btn6;
				}
                if (lookTarget.transform == btnLeft)
                {
                    tempTransform = btnLeft;
                }
                if (lookTarget.transform == btnRight)
                {
                    tempTransform = btnRight;
                }
                if (lookTarget.transform == btnSelect)
                {
                    tempTransform = btnSelect;
                }
				if (lookTarget.transform == btnCoins)
				{
					tempTransform = btnCoins;
				}
                if (lookTarget.transform == btnExit)
                {
                    tempTransform = btnExit;
                }
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            // The bounce is reset to its start before playing, so a repeated press restarts it
            // instead of continuing a half-played animation.
            if (animButtonOn)
            {
                animatingTransform.GetComponent<Animation>()["Bounce3"].time = 0;
                animatingTransform.GetComponent<Animation>().Play("Bounce3");
                animButtonOn = false;
            }


            // A second raycast at the release point decides the action, so dragging off a button
            // before releasing cancels it.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit lookTarget;

            if (Physics.Raycast(ray, out lookTarget))
            {

                // ukoliko je mis pritisnut i otpusten na istom objektu prozivamo metodu vezanu za taj objekat
                if (lookTarget.transform == tempTransform)
                {
                    if (lookTarget.transform == btn0)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnCostumesButton(NextOrPrev.next);


                    }

                    if (lookTarget.transform == btn1)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnNonCostumesButton(1, NextOrPrev.next);
                    }


                    if (lookTarget.transform == btn2)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnNonCostumesButton(2, NextOrPrev.next);
                    }


                    if (lookTarget.transform == btn3)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnNonCostumesButton(3, NextOrPrev.next);
                    }


                    if (lookTarget.transform == btn4)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnNonCostumesButton(4, NextOrPrev.next);
                    }


                    if (lookTarget.transform == btn5)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        ClickOnNonCostumesButton(5, NextOrPrev.next);
                    }

                    if (lookTarget.transform == btn6)
                    {
						//oci            

						SoundController.sc.PlaySound(SoundIndex.zvuk_close);

                        ClickOnEyeColorButton();
                    }

                    if (lookTarget.transform == btnLeft)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        // se pomera u levo po trenutno aktivnoj kategoriji
                        if (activeButtonIndex == 0)
                        {
                            ClickOnCostumesButton(NextOrPrev.previous);

                        }
						else if(activeButtonIndex != 6)
						{
							ClickOnNonCostumesButton(activeButtonIndex, NextOrPrev.previous);
						}
                    }
                    if (lookTarget.transform == btnRight)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        // Same routing as the left arrow but stepping forward; highlight 6 is
                        // ignored here too.
                        if (activeButtonIndex == 0)
                        {
                            ClickOnCostumesButton(NextOrPrev.next);
                        }
						else if(activeButtonIndex != 6)
						{
							ClickOnNonCostumesButton(activeButtonIndex, NextOrPrev.next);
						}
                    }

                    // The select button plays no click sound here; ClickedSelectedButton picks the
                    // sound for each case.
                    if(lookTarget.transform == btnSelect)
                    {
                        ClickedSelectedButton();
                    }

					if (lookTarget.transform == btnCoins)
					{
						SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						// The same end-of-screen pair runs before opening the coins shop, as on
						// Exit and in OnDisable.
						logicScript.SetOnEnd();
						logicScript.GetActiveData();

						ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();
					}

                    if (lookTarget.transform == btnExit)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        Exit();
                    }
                }
            }
        }
    }


    /// <summary>
    /// Used by both the Escape key and the exit button; UpaliPrethodnuSobu is called only after the
    /// end-of-screen pair.
    /// </summary>
    void Exit()
    {
        logicScript.SetOnEnd();
        logicScript.GetActiveData();
        ControlFlow.GetComponent<ControlFlow>().UpaliPrethodnuSobu();
    }

	/// <summary>
	/// Joins every colour's ToString with a leading space into one line and logs it; an empty array
	/// logs only the prefix.
	/// </summary>
	private void PrintColorArray(Color[] colorsForMenu)
	{
		string result = string.Empty;
		for(int i=0; i<colorsForMenu.Length; i++)
		{
			result += " " + (colorsForMenu[i].ToString());
		}
		Debug.Log("lista boja je : " + result);
	}

}
