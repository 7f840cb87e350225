/*
 * Shows the coin shop as a scrolling column of ways to earn coins. On enable it asks the
 * Comunication object to check video ads, then AdjustList decides which buttons are visible from
 * saved PlayerPrefs flags and ConstSet capabilities. Visible buttons are packed top-down into
 * fixed slots with alternating row tints, and swiping is enabled only when they overflow eight
 * rows. ButtonClicked maps a one-based button number to a screen change or a Comunication call.
 * Update handles Escape and close and back taps with the same press-then-release matching as the
 * offer screens.
 */
using UnityEngine;

public class CoinsShopFullScreenInterface : MonoBehaviour {

    private Comunication comm;

    public TextMesh inappPrice;
    public TextMesh inappPriceSpecial;



    public Transform[] ButtonsArray;
    public Transform ControlFlow;

    public Transform xButton;
    public Transform backButton;
    /// <summary>
    /// Slot positions, one per button, filled in Awake. Visible buttons take slots in order, so
    /// hidden buttons leave no gaps.
    /// </summary>
    private Vector3[] lok_pozicije_dugmici; 

    private Transform tempTransform;

    void OnEnable()
    {
        if (GameObject.Find("Comunication") != null)
        {
            comm = GameObject.Find("Comunication").GetComponent<Comunication>();
            GameObject.Find("Comunication").SendMessage("ProveriVideoReklame");
        }
        Debug.Log("Ovde proveri dal je kupljena igra, dal ima video, dal je lajkuvao, tvituvao i ostalo");
        // Awake has already run by now, so the slot positions exist before the layout uses them.
        AdjustList();
    }

    void Awake()
    {
        // Slot i sits at y = 3.5 - i, one unit apart: slot 0 is at 3.5, slot 1 at 2.5, slot 5 at
        // -1.5.
        lok_pozicije_dugmici = new Vector3[ButtonsArray.Length];
        for (int i = 0; i < lok_pozicije_dugmici.Length; i++)
        {
            lok_pozicije_dugmici[i] = new Vector3(0, 3.5f - i, 0);
        }
    }

    public void AdjustList()
    {
        Debug.Log("nema double coins po dizajnu");

        // Buttons 0 and 1 are alternatives. The flag picks which one may appear, and neither
        // appears once the full game is owned, either by the saved fullGame pref or by
        // ConstSet.fullGame.
        if (!ConstSet.showSpecialOffer)
        {
            if (PlayerPrefs.GetInt("fullGame", 0) == 1 || ConstSet.fullGame)
            {
                ButtonsArray[0].gameObject.SetActive(false);
            }
            else
            {
                ButtonsArray[0].gameObject.SetActive(true);
            }
            ButtonsArray[1].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[0].gameObject.SetActive(false);
            if (PlayerPrefs.GetInt("fullGame", 0) == 1 || ConstSet.fullGame)
            {
                ButtonsArray[1].gameObject.SetActive(false);
            }
            else
            {
                ButtonsArray[1].gameObject.SetActive(true);
            }
        }
        // Button 2 needs video support and is also hidden once the full game is owned.
        if (!ConstSet.hasVideo || PlayerPrefs.GetInt("fullGame", 0) == 1 || ConstSet.fullGame)
        {
            ButtonsArray[2].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[2].gameObject.SetActive(true);
        }
        // Buttons 3, 4 and 9 depend only on their saved flag: a stored 1 hides them for good, and
        // a missing key defaults to 0 and keeps them shown.
        if (PlayerPrefs.GetInt("subscribeovao", 0) == 1)
        {
            ButtonsArray[3].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[3].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("inviteovao", 0) == 1)
        {
            ButtonsArray[4].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[4].gameObject.SetActive(true);
        }
        // Buttons 5, 6, 7, 8, 10 and 11 also need their ConstSet app flag, so a missing app hides
        // them even if the saved flag was never set.
        if (PlayerPrefs.GetInt("zapratio_rusko_govno_korutina", 0) == 1 || !ConstSet.hasVKapp)
        {
            ButtonsArray[5].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[5].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("subscribovaoYouTube", 0) == 1 || !ConstSet.hasYTapp)
        {
            ButtonsArray[6].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[6].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("lajkovao_2", 0) == 1 || !ConstSet.hasFBapp)
        {
            Debug.Log("ovdeeeee 7");
            ButtonsArray[7].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[7].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("lajkovao", 0) == 1 || !ConstSet.hasFBapp)
        {
            Debug.Log("ovdeeeee 8");
            ButtonsArray[8].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[8].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("shareovao", 0) == 1)
        {
            ButtonsArray[9].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[9].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("tvitovao", 0) == 1 || !ConstSet.hasTWapp)
        {
            ButtonsArray[10].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[10].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("zapratio", 0) == 1 || !ConstSet.hasTWapp)
        {
            ButtonsArray[11].gameObject.SetActive(false);
        }
        else
        {
            ButtonsArray[11].gameObject.SetActive(true);
        }
        // Button 12 is always shown and button 13 always hidden, whatever the state.
        ButtonsArray[12].gameObject.SetActive(true);
        ButtonsArray[13].gameObject.SetActive(false);

        Color col1 = new Color(1, 1, 1);
        Color col2 = new Color(0.94f, 0.94f, 0.94f);

        // Counts visible rows and is the next free slot index.
        int aktivni = 0;
        for (int i = 0; i < ButtonsArray.Length; i++)
        {
            // activeInHierarchy also requires every parent to be active. If the shop itself is
            // inactive when this runs, no button is counted or moved.
            if (ButtonsArray[i].gameObject.activeInHierarchy)
            {
                ButtonsArray[i].transform.localPosition = lok_pozicije_dugmici[aktivni];
                // Tint follows the slot, not the button index. If only buttons 0, 2 and 3 are
                // visible, they take slots 0, 1 and 2 and are tinted white, grey, white.
                if (aktivni%2 == 0)
                {
                    ButtonsArray[i].GetChild(0).GetComponent<SpriteRenderer>().color = col1;
                }
                else
                {
                    ButtonsArray[i].GetChild(0).GetComponent<SpriteRenderer>().color = col2;
                }
                aktivni++;
            }
        }

        // Eight rows fit without scrolling. With 9 or more, swiping is allowed and the row count
        // is passed on. Otherwise only the swipe is disabled and the stored count keeps its old
        // value.
        if (aktivni > 8)
        {
            transform.GetChild(0).GetComponent<SliderClicker>().dozvoljenSwipe = true;
            transform.GetChild(0).GetComponent<SliderClicker>().brojElemenata = aktivni;
        }
        else
        {
            transform.GetChild(0).GetComponent<SliderClicker>().dozvoljenSwipe = false;
        }
        // Puts the scrolled content back at the top each time the list is rebuilt.
        transform.GetChild(0).GetChild(0).transform.localPosition = new Vector3(0, 0, 0);

        inappPrice.text = ConstSet.inapp;
        inappPriceSpecial.text = ConstSet.inappSpecial;
    }

    /// <summary>
    /// buttonOrderNumber is one-based: 3 becomes 2 and opens the subscribe screen. An order number
    /// of 13, or any number outside 1 to 12 and 14, only plays the click sound.
    /// </summary>
    void ButtonClicked(int buttonOrderNumber)
    {
        int brojDugmeta = buttonOrderNumber - 1;
        Debug.Log("Button clicked : " + brojDugmeta);
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);

        if (brojDugmeta == 0)
        {
            comm.LogujFlurryDogadjaj("Buy Full Game Ekran iz Shopa");
            ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame();
        }
        // Uses SendMessage through a fresh lookup with a null check. The other branches call the
        // cached comm reference directly.
        if ((brojDugmeta == 1) && (GameObject.Find("Comunication") != null))
        {
            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Pusti Video Iz Shopa");
            GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
        }
        if (brojDugmeta == 2)
        {
            ControlFlow.GetComponent<ControlFlow>().FullScreenSubScribe();
        }
        if (brojDugmeta == 3)
        {
            comm.LogujFlurryDogadjaj("Shop Invite Friends");
            comm.CallGoogleInvite();
        }
        if (brojDugmeta == 4)
        {
            comm.LogujFlurryDogadjaj("Shop Follow VK");
            comm.CallFollowVK();
        }
        if (brojDugmeta == 5)
        {
            comm.LogujFlurryDogadjaj("Shop Youtube Subscribe");
            comm.CallSubscribeYoutube();
        }
        if (brojDugmeta == 6)
        {
            comm.LogujFlurryDogadjaj("Shop Like Page");
            comm.CallFBLikePage();
        }
        if (brojDugmeta == 7)
        {
            comm.LogujFlurryDogadjaj("Shop Like Company");
            comm.CallFBLikeCompany();
        }
        if (brojDugmeta == 8)
        {
            comm.LogujFlurryDogadjaj("Shop Default Share");
            comm.CallShareGame();
        }
        if (brojDugmeta == 9)
        {
            comm.LogujFlurryDogadjaj("Shop Twitt");
            comm.CallTweet();
        }
        if (brojDugmeta == 10)
        {
            comm.LogujFlurryDogadjaj("Shop Follow Twitter");
            comm.CallFollowOnTwitter();
        }
        if (brojDugmeta == 11)
        {
            // Sickness is checked before tiredness, so if both are set only the sick dialog shows
            // and the mini games stay closed.
            if (ConstSet.isSick==true)
            {
                ControlFlow.GetComponent<ControlFlow>().DialogToSick();
            }else if (ConstSet.isTired==true)
            {
                ControlFlow.GetComponent<ControlFlow>().DialogTooTired();
            }else
            {
                if (GameObject.Find("Comunication") != null)
                {
                    GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Ulazi u Mini Games iz Shopa");
                }
                ControlFlow.GetComponent<ControlFlow>().FullScreenMiniGames();
            }            
        }
        if (brojDugmeta == 13)
        {
            comm.LogujFlurryDogadjaj("Buy Special Offer Ekran iz Shopa");
            ControlFlow.GetComponent<ControlFlow>().FullScreenBuyFullGame();
        }
    }

    void XButtonClicked()
    {
        ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
    }

    void BackButtonClicked()
    {

    }

    void Update()
    {
        // Escape is ignored while ConstSet.dialogActive is true.
        if (Input.GetKeyUp(KeyCode.Escape) && ConstSet.dialogActive == false)
        {
            SoundController.sc.PlaySound(SoundIndex.zvuk_close);
            BackButtonClicked();
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Reset each press, so a release counts only over the button that was under the
            // pointer when it went down.
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == xButton)
                {
                    tempTransform = xButton; 
                }
                if (hit.transform == backButton)
                {
                    tempTransform = backButton;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // A release over empty space does not pass the raycast, and a release over a
                // different object does not match, so both cancel the tap.
                if (hit.transform == tempTransform)
                {                    
                    if (hit.transform == xButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        XButtonClicked();
                    }
                    if (hit.transform == backButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        BackButtonClicked();
                    }
                }
            }
        }
    }
}
