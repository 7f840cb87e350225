/*
 * Drives a level-select map. On enable it caps the saved level at 67, colours each level button by
 * progress, scrolls the map to that level and places the jumping character on its button; for
 * levels 2 through 66 it also opens a holder listing the items that level unlocks. Clicks on map
 * buttons go through ButtonClicked, which refills the unlock list, recolours the buttons and walks
 * the character toward the clicked level. Whether the holder is open is kept in the Animator bool
 * "param" on ElementsHolder's first child. Opening and closing are debounced by 0.5 seconds
 * through the shared time field, and a 0.8-second coroutine repositions the panel after each
 * animation. While the holder animates, pauseMovingCauseAnim freezes the character, which Update
 * otherwise lerps one button at a time toward paramLvlForMoving.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelInfoMap : MonoBehaviour
{
    /// <summary>
    /// Level map buttons, each carrying a LevelInfoMapButton; index i is level i, and their shared
    /// parent is the transform scrolled by SetMapPositionOpenMenu.
    /// </summary>
    public Transform[] levels;

    /// <summary>
    /// Player's progress level, copied from ConstSet.level in OnEnable and capped at 67; a clicked
    /// level above it counts as still locked.
    /// </summary>
    private int _level;

    private int counter = 1;

    public Text CharacterName;
    public Text PlaceholderName;
    public Transform DressUp;
    public Transform DecorLiving;
    public Transform DecorKitchen;
    public Transform DecorBathroom;
    public Transform DecorBedroom;
    public TextMesh unlockText;
    /// <summary>
    /// Next slot in elements to be filled by SetElement; reset to 0 before each refill so the slots
    /// fill in scan order.
    /// </summary>
    private int elementArrayIndex;
    /// <summary>
    /// Display slots for the unlock list, each with an ElementsToUnlockInterface.
    /// </summary>
    public Transform[] elements;
    public GameObject ElementsHolder;

    /// <summary>
    /// Set while ShowElementsEnum waits, so repeated clicks during the debounce window queue at
    /// most one retry.
    /// </summary>
    private bool showelementsbool;
    private bool playtrueanim;

    /// <summary>
    /// Time.time of the last open or close of the holder; ShowElements and HideElements refuse to
    /// toggle again until 0.5 seconds have passed.
    /// </summary>
    private float time;

    /// <summary>
    /// Transform hit on mouse down, kept so Update only closes the holder when press and release
    /// both land on elementsHolderCollider.
    /// </summary>
    Transform tempTransform;

    public Transform elementsHolderCollider;

    public Transform panel;
    public Transform buttonsHolder;

    public InputField nameField;

    private bool lerpMapPosition;

    void OnEnable()
    {
        // Caps the level at 67, the last entry of the map-position table, so a stored level of 70
        // is shown as 67.
        if (ConstSet.level < 67)
        {
            _level = ConstSet.level;
        }
        else
        {
            _level = 67;
        }
        SetLevelColors();
        SetLevelText();
        SetNameAndSize();
        SetMapPositionOpenMenu(_level);
        // Snapping the character here first means the move requested later by
        // ShowUnlockOnThisLevel finds no distance to cover and just settles on the button.
        SetJumpingCharacterPositionInstant(_level);

        // Levels 0, 1 and 67 show no unlock list; they reset the holder, panel and character
        // without animation.
        if(_level > 1 && _level < 67)
        {
            ShowUnlockOnThisLevel(_level);
        }
        else
        {
            HideElementsInstant();
        }
    }
    /// <summary>
    /// Fills the name field from the stored "ImeKaraktera" preference, falling back to "Tooth", and
    /// empties the placeholder so only the real text shows.
    /// </summary>
    void SetNameAndSize()
    {
        if (PlayerPrefs.HasKey("ImeKaraktera"))
        {
            nameField.text = PlayerPrefs.GetString("ImeKaraktera", "Tooth");
            PlaceholderName.text = string.Empty;
        }
        else
        {
            nameField.text = PlayerPrefs.GetString("ImeKaraktera", "Tooth");
            PlaceholderName.text = string.Empty;
        }
    }

    void SetLevelText()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // Labels every button with its zero-based array index, so levels[0] shows "0".
            levels[i].GetComponent<LevelInfoMapButton>().SetLevelText(i.ToString());
        }
    }
    /// <summary>
    /// Marks buttons below _level as passed, _level as current and those above as locked. When
    /// _level is at or past the last index, for example _level 67 with 68 buttons, every button but
    /// the last is passed and the last is current, which also keeps _level from indexing past the
    /// array.
    /// </summary>
    void SetLevelColors()
    {
        if (_level < levels.Length - 1)
        {
            for (int i = 0; i < _level; i++)
            {
                levels[i].GetComponent<LevelInfoMapButton>().SetActiveButton();
            }
            levels[_level].GetComponent<LevelInfoMapButton>().SetCurrentButton();
            for (int i = _level + 1; i < levels.Length; i++)
            {
                levels[i].GetComponent<LevelInfoMapButton>().SetInactiveButton();
            }
        }
        else
        {
            for (int k = 0; k < levels.Length - 1; k++)
            {
                levels[k].GetComponent<LevelInfoMapButton>().SetActiveButton();
            }
            levels[levels.Length - 1].GetComponent<LevelInfoMapButton>().SetCurrentButton();
        }

    }
    /// <summary>
    /// Same colouring as SetLevelColors. If the clicked level lies beyond the player's progress,
    /// that button then switches to the clicked-locked look; clicking a reached level leaves the
    /// normal colours.
    /// </summary>
    void SetLevelColorsWithClickedButton(int clickedLvl)
    {
        if (_level < levels.Length - 1)
        {
            for (int i = 0; i < _level; i++)
            {
                levels[i].GetComponent<LevelInfoMapButton>().SetActiveButton();
            }
            levels[_level].GetComponent<LevelInfoMapButton>().SetCurrentButton();
            for (int i = _level + 1; i < levels.Length; i++)
            {
                levels[i].GetComponent<LevelInfoMapButton>().SetInactiveButton();
            }
        }
        else
        {
            for (int k = 0; k < levels.Length - 1; k++)
            {
                levels[k].GetComponent<LevelInfoMapButton>().SetActiveButton();
            }
            levels[levels.Length - 1].GetComponent<LevelInfoMapButton>().SetCurrentButton();
        }
        if (_level < clickedLvl)
        {
            levels[clickedLvl].GetComponent<LevelInfoMapButton>().SetClickedInactiveButton();
        }         
    }

    void ActivateCurrentLevelInfo()
    {
        Debug.Log("ActivateCurrentLevelInfo");
    }
    /// <summary>
    /// buttonIndex is one higher than the level index: button 5 opens the unlock list for level 4
    /// and highlights levels[4].
    /// </summary>
    public void ButtonClicked(int buttonIndex)
    {        
        SoundController.sc.PlaySound((int)ENUM_SOUNDS.BUTTON_PRESS);
        ShowUnlockOnThisLevel(buttonIndex - 1);
        SetLevelColorsWithClickedButton(buttonIndex - 1);          
    }

    /// <summary>
    /// Closes the holder; like HideElements, it does nothing while the debounce window is active.
    /// </summary>
    public void FingerDownMaydayMayday()
    {
        HideElements();
    }

    /// <summary>
    /// Levels below 2 have no unlock list, so the animator is switched off and the holder closed;
    /// from level 2 upward the list is filled and shown.
    /// </summary>
    void ShowUnlockOnThisLevel(int levelIndex)
    {        
        if(levelIndex < 2)
        {
            ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled = false;
            HideElements();
            buttonsHolder.gameObject.SetActive(false);
        }
        else
        {
            ShowElements(levelIndex);
        }               
    }
    /// <summary>
    /// Resets everything without animation. The animator is switched off, the panel goes back to y
    /// 0 and is shown, the holder's first child is parked at y -3.5, the character is snapped to
    /// _level and movement is unpaused.
    /// </summary>
    public void HideElementsInstant()
    {
        ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled = false;
        buttonsHolder.gameObject.SetActive(false);
        panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, 0, panel.transform.localPosition.z);
        panel.gameObject.SetActive(true);
        ElementsHolder.transform.GetChild(0).localPosition = new Vector3(0, -3.5f, 0);
        SetJumpingCharacterPositionInstant(_level);
        pauseMovingCauseAnim = false;
    }
    /// <summary>
    /// Collects every item whose unlockAtLvl equals levelIndex across the five catalogs (dress-up,
    /// living room, kitchen, bathroom, bedroom) and hands each to SetElement with catalog number 0
    /// to 4 and its category index. With positionCharacter true the character starts walking at
    /// once; with false the target is only recorded, so PositionPanel can start the walk after the
    /// opening animation.
    /// </summary>
    void RealSetElements(int levelIndex, bool positionCharacter)
    {       
        int _bool0 = -1;
        int _bool1 = -1;
        int _bool2 = -1;

        string str0 = string.Empty;
        string str1 = string.Empty;
        string str2 = string.Empty;

        for (int i = 0; i < DressUp.GetComponent<DressCharacter>().catArray.Length; i++)
        {
            for (int k = 0; k < DressUp.GetComponent<DressCharacter>().catArray[i].elements.Length; k++)
            {
                if (DressUp.GetComponent<DressCharacter>().catArray[i].elements[k].unlockAtLvl == levelIndex)
                {
                    SetElement(levelIndex, 0, i, DressUp.GetComponent<DressCharacter>().catArray[i].elements[k].elementName);
                }
            }
        }
        for (int i = 0; i < DecorLiving.GetComponent<DressLiving>().catArray.Length; i++)
        {
            for (int k = 0; k < DecorLiving.GetComponent<DressLiving>().catArray[i].elements.Length; k++)
            {
                if (DecorLiving.GetComponent<DressLiving>().catArray[i].elements[k].unlockAtLvl == levelIndex)
                {                  
                    SetElement(levelIndex, 1, i, DecorLiving.GetComponent<DressLiving>().catArray[i].elements[k].elementName);                    
                }
            }
        }
        for (int i = 0; i < DecorKitchen.GetComponent<DressKitchen>().catArray.Length; i++)
        {
            for (int k = 0; k < DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements.Length; k++)
            {
                if (DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[k].unlockAtLvl == levelIndex)
                {
                    SetElement(levelIndex, 2, i, DecorKitchen.GetComponent<DressKitchen>().catArray[i].elements[k].elementName);
                }
            }
        }
        for (int i = 0; i < DecorBathroom.GetComponent<DressBathRoom>().catArray.Length; i++)
        {
            for (int k = 0; k < DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements.Length; k++)
            {
                if (DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[k].unlockAtLvl == levelIndex)
                {
                    SetElement(levelIndex, 3, i, DecorBathroom.GetComponent<DressBathRoom>().catArray[i].elements[k].elementName);
                }
            }
        }
        for (int i = 0; i < DecorBedroom.GetComponent<DressBedRoom>().catArray.Length; i++)
        {
            for (int k = 0; k < DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements.Length; k++)
            {
                if (DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[k].unlockAtLvl == levelIndex)
                {
                    SetElement(levelIndex, 4, i, DecorBedroom.GetComponent<DressBedRoom>().catArray[i].elements[k].elementName);
                }
            }
        }

        // unlock text
        if (levelIndex > _level)
        {
            // A level above the player's progress gets localized text 17 followed by a space and
            // the level number; levels already reached get text 51.
            unlockText.text = Localization.GetText2(17) + " " + levelIndex.ToString();
        }
        else
        {
            unlockText.text = Localization.GetText2(51);
        }

        // Beyond level 66 no slot is shown, even ones SetElement has just filled.
        if(levelIndex > 66)
        {
            for (int i = 0; i < elements.Length; i++)
            {
                elements[i].gameObject.SetActive(false);
            }
        }

        SetMapPositionOpenMenu(levelIndex);
        if (positionCharacter)
        {
            SetJumpingCharacterPosition(levelIndex);
        }
        else
        {
            paramLvlForMoving = levelIndex;
        }
    }
    /// <summary>
    /// Maps catalog and category onto one flat icon number: dress-up categories start at 0, living
    /// at 6, kitchen at 11, bathroom at 17 and bedroom at 22, so kitchen category 2 becomes 13. The
    /// item goes into slot elementArrayIndex, which then advances. A level must therefore unlock no
    /// more items than there are slots.
    /// </summary>
    void SetElement(int levelIndex, int dress, int catIndex, string elementName)
    {
        int tempInt = -1;

        if (dress == 0)
        {
            tempInt = catIndex;
        }
        if(dress == 1)
        {
            tempInt = 6 + catIndex;
        }
        if (dress == 2)
        {
            tempInt = 11 + catIndex;
        }
        if (dress == 3)
        {
            tempInt = 17 + catIndex;
        }
        if (dress == 4)
        {
            tempInt = 22 + catIndex;
        }

        if (levelIndex > 1)
        {
            // Each call re-activates every slot first, so a level's items occupy the first slots
            // in catalog scan order.
            for (int i = 0; i < elements.Length; i++)
            {
                elements[i].gameObject.SetActive(true);
            }
            // From level 62 on, the third slot is kept hidden.
            if(levelIndex > 61)
            {
                elements[2].gameObject.SetActive(false);
            }              
            elements[elementArrayIndex].GetComponent<ElementsToUnlockInterface>().SetElement(tempInt, elementName);
        }
        else
        {
            // Levels 0 and 1 hide all slots; the slot counter still advances below.
            for (int i = 0; i < elements.Length; i++)
            {
                elements[i].gameObject.SetActive(false);
            }
        }

        elementArrayIndex++;
    }

    /// <summary>
    /// Opens the holder for levelIndex. If it is closed and the last toggle is over 0.5 seconds
    /// old, the list is filled, the open animation starts, the panel and buttons hide, and the
    /// character pauses until PositionPanel finishes. Inside the 0.5 seconds the request is retried
    /// once after a wait. If the holder is already open, the list is refilled in place and the
    /// character walks straight away.
    /// </summary>
    void ShowElements(int levelIndex)
    {
        // ShowUnlockOnThisLevel and HideElementsInstant switch the animator off, so it must be on
        // again before "param" can drive the animation.
        if (!ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled)
        {
            ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        }                

        // Refilling starts from the first slot; clearing playtrueanim stops a pending PlayTrueAnim
        // from reopening the holder.
        elementArrayIndex = 0;
        playtrueanim = false;

        if (!ElementsHolder.transform.GetChild(0).GetComponent<Animator>().GetBool("param"))
        {
            if (((time + 0.5f)) < Time.time)
            {
                buttonsHolder.gameObject.SetActive(false);
                Debug.Log("if((time + 0.5f) < Time.time)");
                RealSetElements(levelIndex, false);
                ElementsHolder.transform.GetChild(0).GetComponent<Animator>().SetBool("param", true);
                panel.gameObject.SetActive(false);

                pauseMovingCauseAnim = true;

                // Stopping both coroutines first keeps a pending close from resetting the panel to
                // y 0 after this open, and prevents two PositionPanel runs at once.
                StopCoroutine("ReturnPanel");
                StopCoroutine("PositionPanel");
                StartCoroutine("PositionPanel");
                time = Time.time;
            }
            else
            {
                Debug.Log("else  if((time + 0.5f) < Time.time)");
                if (!showelementsbool)
                {
                    StartCoroutine("ShowElementsEnum", levelIndex);
                }
            }
        }
        else //anim bool is true aleady true (cause double click)
        {
            RealSetElements(levelIndex, true);
        }
    }

    /// <summary>
    /// Runs 0.8 seconds after the open animation starts: it raises the panel to y 168, shows it and
    /// resumes the walk toward the level stored by RealSetElements.
    /// </summary>
    IEnumerator PositionPanel()
    {
        yield return new WaitForSeconds(0.8f);
        panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, 168, panel.transform.localPosition.z);
        panel.gameObject.SetActive(true);
        SetJumpingCharacterPosition(paramLvlForMoving);
        pauseMovingCauseAnim = false;
    }

    /// <summary>
    /// Waits out the debounce window, then retries ShowElements; the flag blocks further retries
    /// meanwhile.
    /// </summary>
    IEnumerator ShowElementsEnum(int levelIndex)
    {
        showelementsbool = true;
        yield return new WaitForSeconds(0.5f);
        showelementsbool = false;
        ShowElements(levelIndex);
    }

    /// <summary>
    /// Closes the holder only when it is open and the last toggle is over 0.5 seconds old;
    /// otherwise the call is dropped, with no retry of the kind ShowElements has.
    /// </summary>
    public void HideElements()
    {        
        playtrueanim = false;
        
        if (ElementsHolder.transform.GetChild(0).GetComponent<Animator>().GetBool("param") && ((time + 0.5f)) < Time.time)
        {            
            buttonsHolder.gameObject.SetActive(false);
            panel.gameObject.SetActive(false);

            pauseMovingCauseAnim = true;

            // Cancels an open in progress so its panel move cannot land after the close.
            StopCoroutine("PositionPanel");
            StopCoroutine("ReturnPanel");
            StartCoroutine("ReturnPanel");

            ElementsHolder.transform.GetChild(0).GetComponent<Animator>().SetBool("param", false);
            time = Time.time;
        }
        
    }

    /// <summary>
    /// 0.8 seconds after the close animation starts, returns the panel to y 0 and lets the
    /// character resume its walk.
    /// </summary>
    IEnumerator ReturnPanel()
    {
        yield return new WaitForSeconds(0.8f);
        panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, 0, panel.transform.localPosition.z);
        panel.gameObject.SetActive(true);
        SetJumpingCharacterPosition(paramLvlForMoving);
        pauseMovingCauseAnim = false;
    }

    /// <summary>
    /// Delayed show: after 0.5 seconds it opens the holder only if nothing cleared playtrueanim in
    /// between; ShowElements, HideElements and ShowMenuWithoutElements all clear it.
    /// </summary>
    IEnumerator PlayTrueAnim(int levelIndex)
    {
        playtrueanim = true;
        yield return new WaitForSeconds(0.5f);
        if (playtrueanim)
        {
            ShowElements(levelIndex);
        }
    }

    void Update()
    {
        // Close-by-tap on the holder collider. The press is recorded in tempTransform, and the
        // close fires only on a release that hits the same collider, so a drag that starts
        // elsewhere does nothing.
        if (Input.GetMouseButtonDown(0))
        {
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == elementsHolderCollider)
                {
                    tempTransform = elementsHolderCollider;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform && hit.transform == elementsHolderCollider)
            {
                SoundController.sc.PlaySound((int)ENUM_SOUNDS.BUTTON_PRESS);
                HideElements();
            }
        }

        // Each frame the character covers characterSpeed (0.06 or 0.1) of the remaining distance
        // to the next button. Once within 0.06 units it snaps there, and
        // SetJumpingCharacterPosition plans the next hop toward paramLvlForMoving until the target
        // is reached.
        if (characterMoving && !pauseMovingCauseAnim)
        {
            JumpingTooth.transform.localPosition = Vector3.Lerp(JumpingTooth.transform.localPosition, toPosition, characterSpeed);
            if (Vector3.Magnitude(JumpingTooth.transform.localPosition - toPosition) < 0.06f)
            {                
                JumpingTooth.transform.localPosition = toPosition;
                SetJumpingCharacterPosition(paramLvlForMoving);
            }
        }
    }


    /// <summary>
    /// Opens the panel for editing the name, with no unlock slots. If the holder is closed, the
    /// open animation starts, the buttons show, the text clears, and EditNameStart raises the panel
    /// and focuses the field after 0.7 seconds. If the holder is already open, the panel moves to y
    /// 168 and the field is focused at once.
    /// </summary>
    public void ShowMenuWithoutElements()
    {
        if (!ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled)
        {
            ElementsHolder.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        }

        elementArrayIndex = 0;
        playtrueanim = false;

        if (!ElementsHolder.transform.GetChild(0).GetComponent<Animator>().GetBool("param"))
        {
            Debug.Log("***************** ako je param negotivan *****************");
            panel.gameObject.SetActive(false);
            buttonsHolder.gameObject.SetActive(true);
            unlockText.text = string.Empty;

            ElementsHolder.transform.GetChild(0).GetComponent<Animator>().SetBool("param", true);

            DeactivateElements();

            // Restarting keeps a single pending EditNameStart when the menu is opened repeatedly.
            StopCoroutine("EditNameStart");
            StartCoroutine("EditNameStart");
        }
        else //anim bool already true
        {          
            unlockText.text = string.Empty;
            Debug.Log("***************** ako je param pozitivan *****************");
            panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, 168, panel.transform.localPosition.z);
            panel.gameObject.SetActive(true);
            nameField.ActivateInputField();
            DeactivateElements();
        }
    }

    IEnumerator EditNameStart()
    {
        yield return new WaitForSeconds(0.7f);
        panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, 168, panel.transform.localPosition.z);
        panel.gameObject.SetActive(true);
        Debug.Log("***************** EditNameStart ActivateInputField *****************");
        nameField.ActivateInputField();
    }
    void DeactivateElements()
    {
        for (int i = 0; i < elements.Length; i++)
        {
            elements[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Scrolls the map vertically by setting the Y of the buttons' parent from a per-level table;
    /// any level outside 1 to 67, including 0, uses 3. It receives whichever level the holder is
    /// showing, so clicking a button also scrolls the map to it.
    /// </summary>
    void SetMapPositionOpenMenu(int lvl)
    {
        float finalPosition = 0;
        switch (lvl)
        {
            case 1:
                finalPosition = 67;
                break;
            case 2:
                finalPosition = 67;
                break;
            case 3:
                finalPosition = 67;
                break;
            case 4:
                finalPosition = 65.5f;
                break;
            case 5:
                finalPosition = 64.5f;
                break;
            case 6:
                finalPosition = 65;
                break;
            case 7:
                finalPosition = 63;
                break;
            case 8:
                finalPosition = 61;
                break;
            case 9:
                finalPosition = 61;
                break;
            case 10:
                finalPosition = 59.5f;
                break;
            case 11:
                finalPosition = 59;
                break;
            case 12:
                finalPosition = 57.5f;
                break;
            case 13:
                finalPosition = 56.5f;
                break;
            case 14:
                finalPosition = 55.5f;
                break;
            case 15:
                finalPosition = 56f;
                break;
            case 16:
                finalPosition = 54.2f;
                break;
            case 17:
                finalPosition = 52.3f;
                break;
            case 18:
                finalPosition = 52.2f;
                break;
            case 19:
                finalPosition = 50.8f;
                break;
            case 20:
                finalPosition = 49.8f;
                break;
            case 21:
                finalPosition = 48.8f;
                break;
            case 22:
                finalPosition = 47.5f;
                break;
            case 23:
                finalPosition = 47f;
                break;
            case 24:
                finalPosition = 46.3f;
                break;
            case 25:
                finalPosition = 44.3f;
                break;
            case 26:
                finalPosition = 43.6f;
                break;
            case 27:
                finalPosition = 42f;
                break;
            case 28:
                finalPosition = 40.3f;
                break;
            case 29:
                finalPosition = 39.5f;
                break;
            case 30:
                finalPosition = 40f;
                break;
            case 31:
                finalPosition = 38.4f;
                break;
            case 32:
                finalPosition = 37.8f;
                break;
            case 33:
                finalPosition = 38f;
                break;
            case 34:
                finalPosition = 36.4f;
                break;
            case 35:
                finalPosition = 35.3f;
                break;
            case 36:
                finalPosition = 34.8f;
                break;
            case 37:
                finalPosition = 33.4f;
                break;
            case 38:
                finalPosition = 31.5f;
                break;
            case 39:
                finalPosition = 30f;
                break;
            case 40:
                finalPosition = 29.7f;
                break;
            case 41:
                finalPosition = 30.3f;
                break;
            case 42:
                finalPosition = 28f;
                break;
            case 43:
                finalPosition = 27.2f;
                break;
            case 44:
                finalPosition = 27.6f;
                break;
            case 45:
                finalPosition = 25.7f;
                break;
            case 46:
                finalPosition = 23.7f;
                break;
            case 47:
                finalPosition = 23.7f;
                break;
            case 48:
                finalPosition = 22.1f;
                break;
            case 49:
                finalPosition = 21;
                break;
            case 50:
                finalPosition = 20.2f;
                break;
            case 51:
                finalPosition = 18.9f;
                break;
            case 52:
                finalPosition = 18.5f;
                break;
            case 53:
                finalPosition = 17.6f;
                break;
            case 54:
                finalPosition = 15.8f;
                break;
            case 55:
                finalPosition = 15;
                break;
            case 56:
                finalPosition = 13.6f;
                break;
            case 57:
                finalPosition = 12;
                break;
            case 58:
                finalPosition = 11;
                break;
            case 59:
                finalPosition = 11.3f;
                break;
            case 60:
                finalPosition = 9.8f;
                break;
            case 61:
                finalPosition = 9.3f;
                break;
            case 62:
                finalPosition = 9.4f;
                break;
            case 63:
                finalPosition = 7.8f;
                break;
            case 64:
                finalPosition = 6.8f;
                break;
            case 65:
                finalPosition = 6.2f;
                break;
            case 66:
                finalPosition = 4.8f;
                break;
            case 67:
                finalPosition = 3.2f;
                break;
            default:
                finalPosition = 3f;
                break;

        }   
        // Only Y changes; the parent keeps its X and Z.
        levels[0].transform.parent.localPosition = new Vector3(levels[0].transform.parent.localPosition.x, finalPosition, levels[0].transform.parent.localPosition.z);
    }

    /// <summary>
    /// True while the character is hopping between buttons; Update moves it only when
    /// pauseMovingCauseAnim is false.
    /// </summary>
    bool characterMoving;

    public Transform JumpingTooth;

    Vector3 localMapPos = new Vector3(0, 0, 0);
    Vector3 fromPosition = new Vector3(0, 0, 0);
    Vector3 toPosition = new Vector3(0, 0, 0);

    /// <summary>
    /// Fraction of the remaining distance covered per frame by the lerp in Update: 0.1 when more
    /// than 3 buttons remain, else 0.06.
    /// </summary>
    float characterSpeed = 0.06f;
    float speed = 3;

    /// <summary>
    /// Index of the map button the character stands on or is hopping to.
    /// </summary>
    int currentCharPosIndex;

    /// <summary>
    /// Parent of the button objects used as character anchors; child i is level i.
    /// </summary>
    public Transform MapButtons;

    /// <summary>
    /// Set while the holder animates, so the character stands still until PositionPanel or
    /// ReturnPanel clears it.
    /// </summary>
    bool pauseMovingCauseAnim;

    /// <summary>
    /// Plans one hop toward lvl. A target more than 10 buttons away first teleports the character
    /// to 10 buttons short of it; after that, each hop goes to the adjacent button. Example: at 5
    /// heading to 20, 5 + 10 &lt; 20, so it jumps to 10, the gap is 10, the speed is 0.1 and the
    /// hop goes to 11. Each arrival in Update calls this again until the gap is 0, when the
    /// character stops and snaps onto lvl.
    /// </summary>
    void SetJumpingCharacterPosition(int lvl)
    {
        paramLvlForMoving = lvl;
        int temporaryBrojHappySad = 0;
        if (currentCharPosIndex + 10 < lvl)
        {
            currentCharPosIndex = lvl - 10;
            SetJumpingCharacterPositionInstant(lvl - 10);
            temporaryBrojHappySad = 10;
        }
        else if (currentCharPosIndex - 10 > lvl)
        {
            currentCharPosIndex = lvl + 10;
            SetJumpingCharacterPositionInstant(lvl + 10);
            temporaryBrojHappySad = -10;
        }
        else
        {
            temporaryBrojHappySad = lvl - currentCharPosIndex;
        }

        if (temporaryBrojHappySad > 0)
        {
            if (temporaryBrojHappySad > 3)
            {
                characterSpeed = 0.1f;
            }
            else
            {
                characterSpeed = 0.06f;
            }
            // lvl - gap + 1 equals currentCharPosIndex + 1, the next button up.
            toPosition = getLevelButtonPosition(lvl - temporaryBrojHappySad + 1);
            currentCharPosIndex = lvl - temporaryBrojHappySad + 1;
            characterMoving = true;
            JumpingTooth.GetChild(0).GetComponent<Animator>().SetBool("moving", true);
        }
        else if (temporaryBrojHappySad < 0)
        {
            if (temporaryBrojHappySad < -3)
            {
                characterSpeed = 0.1f;
            }
            else
            {
                characterSpeed = 0.06f;
            }
            // lvl - gap - 1 equals currentCharPosIndex - 1, the next button down.
            toPosition = getLevelButtonPosition(lvl - temporaryBrojHappySad - 1);
            currentCharPosIndex = lvl - temporaryBrojHappySad - 1;
            characterMoving = true;
            JumpingTooth.GetChild(0).GetComponent<Animator>().SetBool("moving", true);
        }
        else
        {
            characterMoving = false;
            JumpingTooth.GetChild(0).GetComponent<Animator>().SetBool("moving", false);
            SetJumpingCharacterPositionInstant(lvl);        
        }
        fromPosition = JumpingTooth.transform.localPosition;
    }

    /// <summary>
    /// Places the character 0.85 units above button lvl with no animation; an index past the last
    /// button only updates currentCharPosIndex.
    /// </summary>
    void SetJumpingCharacterPositionInstant(int lvl)
    {
        currentCharPosIndex = lvl;
        if (lvl < MapButtons.childCount) {
            JumpingTooth.transform.localPosition = new Vector3(MapButtons.GetChild(lvl).transform.localPosition.x, MapButtons.GetChild(lvl).transform.localPosition.y + 0.85f, 0);
        }
    }



    /// <summary>
    /// Hop target for Update, using the same 0.85 offset. Unlike the instant version it has no
    /// bounds check, so lvl must be a valid child index of MapButtons.
    /// </summary>
    Vector3 getLevelButtonPosition(int lvl)
    {
        return new Vector3(MapButtons.GetChild(lvl).transform.localPosition.x, MapButtons.GetChild(lvl).transform.localPosition.y + 0.85f, 0);
    }


    /// <summary>
    /// Level the character keeps walking toward; it is set by SetJumpingCharacterPosition, and by
    /// RealSetElements when the walk is deferred.
    /// </summary>
    private int paramLvlForMoving;

    private int paramLvlForMovingInstant;

}
