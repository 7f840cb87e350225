/*
 * Tracks the player's experience, turns the saved XP total into a level plus progress inside it,
 * and animates a level bar, counters and a star when XP changes; it also runs a timed
 * special-offer button. Start builds cumulative XP thresholds, then CheckLevel maps ConstSet.xp
 * onto them and either draws the result at once (first call) or hands it to the FillLevel
 * coroutine. When FillLevel ends on a new level it calls LevelUp, which chooses between growing
 * the character and a plain reward and may start the special offer. Only one fill animation runs
 * at a time; updates arriving meanwhile set a flag, and CheckLevel is rerun when the star
 * animation ends. Offer state lives in PlayerPrefs as an expiry time plus two marker keys, and
 * Update counts the remaining seconds down.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

    /// <summary>
    /// Object carrying the ControlFlow component used to close dialogs and open the full-screen
    /// level-up screens.
    /// </summary>
    public Transform ControlFlow;

    /// <summary>
    /// XP cost of one level in range i, paired by index with levelsCountInRanges (how many levels
    /// range i holds); both arrays have 31 entries and must stay the same length because CheckLevel
    /// and InitGrowthArray walk them with one index. Range 7, for example, holds 2 levels of 150
    /// XP, 300 XP in all.
    /// </summary>
    private int[] xpDiffBetweenLevels = new int[]
    {
        0,
		20,
		40,
		60,
		80,
		100,
		120,
		150,
		160,
		200,
		220,
		250,
		300,
		350,
		400,
		420,
		450,
		500,
		550,
		600,
		700,
		750,
		800,
		850,
		900,
		950,
		1000,
		1050,
		1100,
		1150,
		1200
    };

    /*I od svakog nivoa Kolko ih ima u Rangu*/
    private int[] levelsCountInRanges = new int[]
    {
        0,
		1,
        1,
        1,
        1,
        1,
        1,
        2,
        5,
        5,
        1,
        4,
        9,
        3,
        4,
        3,
        6,
        5,
        1,
        3,
        1,
        3,
        7,
        3,
        7,
        4,
        6,
        4,
        4,
        2,
        112
    };

    /* Growth factor 5*1 , 5*2 , 5*3*/
    private int[] growthArray = new int[]
    {
        5, 10, 15,20,25
    };

    /// <summary>
    /// Cumulative XP at the end of each range, filled by InitGrowthArray; xpGaps[3] = 20 + 40 + 60
    /// = 120. It is null until Start runs, and CheckLevel indexes it.
    /// </summary>
    private int[] xpGaps = null;

    /// <summary>
    /// At or above this total CheckLevel does nothing, so the bar and texts keep their last values.
    /// </summary>
    private int maxXp = 9999999;

    /// <summary>
    /// Each pair of texts always receives the same string.
    /// </summary>
    public TextMesh textLevel;
    public TextMesh textLevel_2;
    public TextMesh textXP;
    public TextMesh textXP_2;

    public Transform star;
    /// <summary>
    /// Its x scale covers the unfilled part of the bar: 1 shows an empty bar and 0 a full one,
    /// which is why the percentages passed around here are 1 minus the fill.
    /// </summary>
    public Transform barMask;

    /// <summary>
    /// The running FillLevel enumerator.
    /// </summary>
    IEnumerator coroutine;
    IEnumerator coroutine1;
    float tempPercentage;
    int tempCurrentLevel;
    /// <summary>
    /// XP within the level as last shown; FillLevel counts the XP text upward from it.
    /// </summary>
    float temp_rest_xp; // globalna
    /// <summary>
    /// True from the start of FillLevel until FinishStarAnim ends, so a new fill cannot start while
    /// the star is still settling.
    /// </summary>
    bool coroutineActive;
    /// <summary>
    /// Set when XP changes mid-animation; the single CheckLevel replay reads the latest
    /// ConstSet.xp, so several queued gains merge into one animation.
    /// </summary>
    bool checkLevelAfterCoroutine;

    public Transform DialogController;
    public Transform DUCharacter;

    /// <summary>
    /// From this level upward Reward opens FullScreenLevelUpAboveMax instead of FullScreenLevelUp.
    /// </summary>
    private int maxLvl = 67;

	private Vector3[] avatarSize = { 
		new Vector3(0.8f, 0.8f, 1f),
		new Vector3(0.85f, 0.85f, 1f),
		new Vector3(0.9f, 0.9f, 1f),
		new Vector3(0.95f, 0.95f, 1f),
		new Vector3(1f, 1f, 1f),
		new Vector3(1.05f, 1.05f, 1f),
		new Vector3(1.1f, 1.1f, 1f),
		new Vector3(1.15f, 1.15f, 1f),
		new Vector3(1.2f, 1.2f, 1f)
	};

	private Vector3[] avatarPos = {

		new Vector3(0, -0.1f, 0),
		new Vector3(0, -0.07f, 0),
		new Vector3(0, -0.05f, 0),
		new Vector3(0, -0.02f, 0),
		new Vector3(0, 0, 0),
		new Vector3(0, 0.04f, 0),
		new Vector3(0, 0.1f, 0),
		new Vector3(0, 0.13f, 0),
		new Vector3(0, 0.16f, 0)

	}; 

    /// <summary>
    /// XP size of the level currently shown; on a level-up FillLevel first counts the text up to
    /// this cap before switching to the new level's size.
    /// </summary>
    int temp_diff_between_lvls = 20;

    /// <summary>
    /// Countdown texts for the special offer, written as hh:mm while an hour or more remains and as
    /// mm:ss below that.
    /// </summary>
    public TextMesh vreme;
    public TextMesh vreme2;

    float hour;
    float min;
    float sec;

    /// <summary>
    /// Seconds left on the offer, decreased every frame by Update.
    /// </summary>
    float brojac;
    /// <summary>
    /// Value of brojac at the last text refresh, so the texts change once per elapsed second
    /// instead of every frame.
    /// </summary>
    float brojacPrethodniTik;

    /// <summary>
    /// Coin amounts indexed by SetCoinsForLevelUp, one per band of five levels.
    /// </summary>
    int[] coinsForLevelUp = { 20, 30, 40, 50, 60, 70, 80, 90, 100, 120, 150, 180, 200 };

    /// <summary>
    /// Makes the first CheckLevel draw the state immediately and seed the animation baselines
    /// instead of animating from the scene's default bar.
    /// </summary>
    bool start = true;

    // Use this for initialization
    void Start () {
        // InitGrowthArray must run first because CheckLevel reads xpGaps.
        InitGrowthArray();
        CheckLevel();
        ProveriSpecialOffer();

    }

    /// <summary>
    /// Enables the countdown in Update.
    /// </summary>
    bool pokreniBrojac;

    /// <summary>
    /// Adds to the global total, stores it under "experience", then recomputes the level and the
    /// bar.
    /// </summary>
    public void AddXP(int koliko)
    {

        ConstSet.xp = ConstSet.xp + koliko;

        PlayerPrefs.SetInt("experience", ConstSet.xp);

        CheckLevel();
    }

    /// <summary>
    /// Starts the fill animation, or, if one is running, only marks that CheckLevel must be
    /// repeated afterwards; the arguments of that skipped call are dropped.
    /// </summary>
    public void ShowLevelAndXP(int currentLevel, float percentage, bool nextLevel, int rest_xp, int diffbetweenlvls_xp)
    {

        if (!coroutineActive)
        {
            coroutine = FillLevel(currentLevel, percentage, nextLevel, rest_xp, diffbetweenlvls_xp);
            StopCoroutine(coroutine);
            StartCoroutine(coroutine);
        }
        else
        {
            checkLevelAfterCoroutine = true;
        }
    }

    /// <summary>
    /// Animates from the previously shown state to the new one in 50 steps of at least 0.01 s each.
    /// On a level-up it first fills the bar and counts the XP text to the old cap, then shows the
    /// new level and animates the leftover XP. It ends by snapping to exact values, releasing the
    /// star and, on a level-up, calling LevelUp.
    /// </summary>
    IEnumerator FillLevel(int currentLevel, float percentage, bool nextLevel, int rest_xp, int diffbetweenlvls_xp)
    {

        coroutineActive = true;

        // percTemp holds the current fill fraction, and percentage is turned from a mask scale
        // back into the target fill fraction.
        float percTemp = 1 - barMask.transform.localScale.x;
        percentage = 1 - percentage;

        float diff_for_1_cycle = 0;

        star.GetComponent<Animator>().SetBool("exitAnim", false);


        star.GetComponent<Animator>().enabled = true;
        star.GetComponent<Animator>().Play("StarZoomIn");

        if (!nextLevel)
        {

            // XP added to the text per step; shown 10 and new 30 gives 0.4 per step. temp_rest_xp
            // is a float, so this is float division.
            diff_for_1_cycle = (rest_xp - temp_rest_xp) / 50;

        }

        else {

            // On a level-up the text counts to the old level's cap; shown 10 of 20 gives 0.2 per
            // step.
            diff_for_1_cycle = ((float)temp_diff_between_lvls - temp_rest_xp) / 50;

        }

        float temp_diff = temp_rest_xp;
        int temp_diff_int = (int)temp_diff;

        // Becomes the baseline for the next animation.
        temp_rest_xp = rest_xp;


        // skroz sve je podeljeno sa 50
        for (int i = 0; i < 50; i++)
        {

            if (nextLevel)
            {
                // Each step closes 7% of the remaining gap; after 50 steps about 0.93^50 ≈ 2.7% is
                // left, which the final ShowLevelAndXPInstant snaps away.
                percTemp = Mathf.Lerp(percTemp, 1, 0.07f);
            }

            else
            {
                percTemp = Mathf.Lerp(percTemp, percentage, 0.07f);
            }

            temp_diff += diff_for_1_cycle;
            // The text is rewritten only when the whole-number value changes.
            if (temp_diff_int != (int)temp_diff)
            {

                temp_diff_int = (int)temp_diff;

                if (!nextLevel)
                {

                    textXP.text = temp_diff_int.ToString() + " / " + diffbetweenlvls_xp.ToString();
                    textXP_2.text = textXP.text;


                }
                else {

                    textXP.text = temp_diff_int.ToString() + " / " + temp_diff_between_lvls.ToString();
                    textXP_2.text = textXP.text;

                }


            }

            barMask.transform.localScale = new Vector3(1 - percTemp, barMask.transform.localScale.y, barMask.transform.localScale.z);


            // WaitForSeconds lasts at least one frame, so the loop spans at least 50 frames.
            yield return new WaitForSeconds(0.01f);

        }

        if (nextLevel)
        {
            if (rest_xp > 0)
            {

                // Shows the new level with a full bar and "0 / size" before the leftover XP is
                // animated.
                ShowLevelAndXPInstant(currentLevel, 0, 0, diffbetweenlvls_xp);
                yield return new WaitForSeconds(0.10f);

                percTemp = 1;
                float p_temp = 1 - percentage;
                int border_value = 50;

                float lerp_koef = 0.07f;

                // Leftovers of 10 XP or less use 10 faster steps, so each step adds at most 1 XP;
                // 0.8^10 leaves about 11% of the gap.
                if (rest_xp > 10)
                {
                    border_value = 50;
                    lerp_koef = 0.07f;
                }
                else
                {
                    border_value = 10;
                    lerp_koef = 0.2f;

                }

                // A rest_xp of 30 over 50 steps adds 0.6 XP per step.
                diff_for_1_cycle = (float)rest_xp / border_value;

                temp_diff = 0;
                temp_diff_int = 0;

                temp_rest_xp = rest_xp;

                for (int i = 0; i < border_value; i++)
                {

                    // In this loop percTemp is the mask scale itself: it starts at 1 (empty) and
                    // moves toward 1 minus the fill.
                    percTemp = Mathf.Lerp(percTemp, p_temp, lerp_koef);

                    temp_diff += diff_for_1_cycle;

                    if (temp_diff_int != (int)temp_diff)
                    {

                        temp_diff_int = (int)temp_diff;

                        textXP.text = temp_diff_int.ToString() + " / " + diffbetweenlvls_xp.ToString();
                        textXP_2.text = textXP.text;

                    }

                    barMask.transform.localScale = new Vector3(percTemp, barMask.transform.localScale.y, barMask.transform.localScale.z);
                    yield return new WaitForSeconds(0.01f);

                }
            }

            yield return new WaitForSeconds(0.10f);
        }

        // Undoes the earlier inversion so the mask gets the original argument and the texts show
        // exact numbers.
        ShowLevelAndXPInstant(currentLevel, 1 - percentage, rest_xp, diffbetweenlvls_xp);



        star.GetComponent<Animator>().SetBool("exitAnim", true);

        // Stopped first so only one 0.25 s finisher runs.
        StopCoroutine("FinishStarAnim");
        StartCoroutine("FinishStarAnim");

        // Remembers this level's size as the cap for the next level-up animation.
        temp_diff_between_lvls = diffbetweenlvls_xp;

        if (nextLevel)
        {
            LevelUp(currentLevel);
            UpdateVideoCoins();
        }
    }

    /// <summary>
    /// Lets the exit animation play, then stops the animator, puts the star back to a fixed scale
    /// and rotation, releases the animation lock and replays CheckLevel once if an update was
    /// queued.
    /// </summary>
    IEnumerator FinishStarAnim()
    {
        yield return new WaitForSeconds(.25f);
        star.GetComponent<Animator>().enabled = false;
        star.transform.localScale = new Vector3(.4561501f, .4561501f, .4561501f);
        star.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 5.9f));
        coroutineActive = false;

        if (checkLevelAfterCoroutine)
        {
            checkLevelAfterCoroutine = false;
            CheckLevel();
        }

    }

    /// <summary>
    /// Writes the level and XP texts and the mask directly; percentage here is the mask scale (1
    /// minus the fill). The label before the number comes from Localization.GetText2(123).
    /// </summary>
    void ShowLevelAndXPInstant(int currentLevel, float percentage, int rest_xp, int diffbetweenlvls_xp)
    {

        textLevel.text = Localization.GetText2(123) + " " + currentLevel.ToString();
        textLevel_2.text = Localization.GetText2(123) + " " + currentLevel.ToString();
        textXP.text = rest_xp.ToString() + " / " + diffbetweenlvls_xp.ToString();
        textXP_2.text = textXP.text;
        
        barMask.transform.localScale = new Vector3(percentage, barMask.transform.localScale.y, barMask.transform.localScale.z);
    }

    /// <summary>
    /// Applies a level reached by XP. Growth and rewards fire only when the level differs from the
    /// one saved under "level"; Reward and GrowUp both write it, so a repeated call for the same
    /// level only sets ConstSet.level.
    /// </summary>
    void LevelUp(int lvl)
    {
        // Size potions shift every growth level; with 2 recorded, growth happens at 7, 12, 17, 22
        // and 27 instead of 5 to 25.
        int sizePotion = PlayerPrefs.GetInt("sizePotionDrankOnLvl", 0);

        setSize(lvl);

        ConstSet.level = lvl;


		
        if (PlayerPrefs.GetInt("level", 1) != lvl)
        {
			
            ControlFlow.GetComponent<ControlFlow>().DialogsOff();

            if (GameObject.Find("Comunication") != null)
            {
                // Analytics events go out for every level below 100 and for 150, 200, 250 and 300,
                // and only when the "Comunication" object exists.
                if (lvl < 100 || lvl == 150 || lvl == 200 || lvl == 250 || lvl == 300)
                {
                    GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Dosao Na Nivo " + lvl);
                }
               
            }
            SetCoinsForLevelUp(lvl);

            bool rastako = false;

            // Growth levels get GrowUp and its own full-screen; all others get Reward.
            for (int i = 0; i < growthArray.Length; i++)
            {

                if (growthArray[i] + sizePotion == lvl)
                {
                    rastako = true;
                    break;
                }
            }

            if (rastako)
            {
                GrowUp(lvl);
            }
            else
            {
                Reward(lvl);
            }
            
            LevelUpCheckForSpecialOffer(lvl);

            AutoSave();
        }
        else
        {
            PlayerPrefs.SetInt("level", lvl);

        }
    }

    /// <summary>
    /// Picks the coin amount by bands of five levels: level 12 is below 15, so index 2 gives 40;
    /// level 60 and above gives 200.
    /// </summary>
    void SetCoinsForLevelUp(int lvl)
    {
        if (lvl < 5)
            ConstSet.coinsForNextLevel = coinsForLevelUp[0];

        else if (lvl < 10)
            ConstSet.coinsForNextLevel = coinsForLevelUp[1];
        else if (lvl < 15)
            ConstSet.coinsForNextLevel = coinsForLevelUp[2];
        else if (lvl < 20)
            ConstSet.coinsForNextLevel = coinsForLevelUp[3];
        else if (lvl < 25)
            ConstSet.coinsForNextLevel = coinsForLevelUp[4];
        else if (lvl < 30)
            ConstSet.coinsForNextLevel = coinsForLevelUp[5];
        else if (lvl < 35)
            ConstSet.coinsForNextLevel = coinsForLevelUp[6];
        else if (lvl < 40)
            ConstSet.coinsForNextLevel = coinsForLevelUp[7];
        else if (lvl < 45)
            ConstSet.coinsForNextLevel = coinsForLevelUp[8];
        else if (lvl < 50)
            ConstSet.coinsForNextLevel = coinsForLevelUp[9];
        else if (lvl < 55)
            ConstSet.coinsForNextLevel = coinsForLevelUp[10];
        else if (lvl < 60)
            ConstSet.coinsForNextLevel = coinsForLevelUp[11];
        else
            ConstSet.coinsForNextLevel = coinsForLevelUp[12];
    }

    /// <summary>
    /// Finds the first range whose cumulative total exceeds the XP, adds the levels of all earlier
    /// ranges, then divides the XP inside that range by its per-level cost. Example: 600 XP passes
    /// ranges 0 to 6 (level 7, total 420) and stops at range 7 (total 720); 180 / 150 gives one
    /// more level, so level 8 with 30 of 150 XP.
    /// </summary>
    void CheckLevel()
    {

        int xp_reminder = 0;
        int level_index = 0;
        int current_level = 1;
        int level_modulo = 1;

        if (ConstSet.xp < maxXp)
        {

            for (int i = 0; i < levelsCountInRanges.Length; i++)
            {
                // xpGaps[0] is 0, so for non-negative XP the loop cannot break at i = 0, and i - 1
                // stays in range.
                if (ConstSet.xp < xpGaps[i])
                {
                    xp_reminder = ConstSet.xp - xpGaps[i - 1];
                    level_index = i;
                    break;
                }

                current_level = current_level + levelsCountInRanges[i];
            }

            // No break means the XP is past the last threshold; the remainder is then measured
            // from the end of the last range and divided by that range's cost.
            if (level_index == 0)
            {
                level_index = levelsCountInRanges.Length - 1;
                xp_reminder = ConstSet.xp - xpGaps[level_index];
            }

            level_modulo = xp_reminder / xpDiffBetweenLevels[level_index];
            current_level = current_level + level_modulo;

            bool nextLevel = false;

            // A level that differs from the saved one marks this update as a level-up.
            if (PlayerPrefs.GetInt("level", 1) != current_level)
                nextLevel = true;

            int rest_xp = xp_reminder % xpDiffBetweenLevels[level_index];
            // Stored inverted for the mask: 30 of 150 XP gives 1 - 0.2 = 0.8.
            float percentage = 1 - ((float)rest_xp / (float)xpDiffBetweenLevels[level_index]);

            if (start)
            {

                start = false;

                Debug.Log("Prolaziiii ovdeeee");
                temp_rest_xp = rest_xp;
                temp_diff_between_lvls = xpDiffBetweenLevels[level_index];
                ShowLevelAndXPInstant(current_level, percentage, rest_xp, xpDiffBetweenLevels[level_index]);

            }
            else {

                ShowLevelAndXP(current_level, percentage, nextLevel, rest_xp, xpDiffBetweenLevels[level_index]);
            }

        }
    }

    void Update_uj_tekstove_za_velicinu() {
    }

    void setSize(int lvl)
    {

        int sizePotionDrank = PlayerPrefs.GetInt("sizePotionDrank", 0);

        lvl = lvl + sizePotionDrank;

    }

    /// <summary>
    /// Loads the saved character size (default 1) and builds xpGaps as running totals of count ×
    /// cost per range: 0, 20, 60, 120, 200 and so on.
    /// </summary>
    void InitGrowthArray()
    {

        ConstSet.size = PlayerPrefs.GetInt("characterSize", 1);

        int xpJeBenBefore = 0;
        int tempXPPlus = 0;

        xpGaps = new int[levelsCountInRanges.Length];

        for (int i = 0; i < levelsCountInRanges.Length; i++)
        {
            if (i == 0)
            {

                tempXPPlus = levelsCountInRanges[i] * xpDiffBetweenLevels[i];
                xpGaps[i] = tempXPPlus;

            }
            else
            {
                tempXPPlus = levelsCountInRanges[i] * xpDiffBetweenLevels[i];
                xpGaps[i] = tempXPPlus + xpJeBenBefore;
            }

            xpJeBenBefore = xpJeBenBefore + tempXPPlus;
        }

    }

    /// <summary>
    /// Saves the level, refreshes the new-item badges and opens the level-up screen, a different
    /// screen from maxLvl onward.
    /// </summary>
    void Reward(int nivo)
    {

        PlayerPrefs.SetInt("level", nivo);
        DUCharacter.GetComponent<DressCharacter>().SetNewElementsBadgeMainInterface();

        if (nivo < maxLvl)
        {
            ControlFlow.GetComponent<ControlFlow>().FullScreenLevelUp();
        }
        else {
            ControlFlow.GetComponent<ControlFlow>().FullScreenLevelUpAboveMax();

        }

    }

    public void SetLevelText()
    {
        textLevel.text = Localization.GetText2(123) + " " + PlayerPrefs.GetInt("level", 1).ToString();
        textLevel_2.text = Localization.GetText2(123) + " " + PlayerPrefs.GetInt("level", 1).ToString();
    }

    /// <summary>
    /// Saves the level and grows the character one size, capped at 6, and stores it under
    /// "characterSize"; sizes 2 to 6 each trigger one achievement call when "AchievementsCounter"
    /// exists, and at the cap AdultAch is called again.
    /// </summary>
    void GrowUp(int nivo)
    {
        PlayerPrefs.SetInt("level", nivo);

        ConstSet.size++;

        if (ConstSet.size > 6)
            ConstSet.size = 6;
        PlayerPrefs.SetInt("characterSize", ConstSet.size);


        if (GameObject.Find("AchievementsCounter") != null)
        {
            AchCounter ach = GameObject.Find("AchievementsCounter").GetComponent<AchCounter>();
            switch (ConstSet.size)
            {
                case 2: ach.ToddlerAch(); break;
                case 3: ach.KidAch(); break;
                case 4: ach.TeenAch(); break;
                case 5: ach.StudentAch(); break;
                case 6: ach.AdultAch(); break;
            }
        }
        DUCharacter.GetComponent<DressCharacter>().SetNewElementsBadgeMainInterface();
        ControlFlow.GetComponent<ControlFlow>().FullScreenLevelUpGrow();
    }

    void UpdateVideoCoins()
    {
        StartCoroutine(CekajPaAzuriraj());
    }

    IEnumerator CekajPaAzuriraj()
    {
        yield return new WaitForSeconds(0.1f);
    }

    bool testSpecialOffer;
    public GameObject specialOfferDugme;

    /// <summary>
    /// Ticks the offer countdown only while pokreniBrojac is set.
    /// </summary>
    void Update()
    {
        if (pokreniBrojac)
        {
            brojac -= Time.deltaTime;

            // Refreshes once a full second has passed since the last refresh; the expiry check
            // sits inside this branch too.
            if (brojacPrethodniTik - brojac >= 1)
            {
                brojacPrethodniTik = brojac;

                // Rounded up, so 0.3 s left still shows as one second. 5400 gives hour 1, min 30,
                // "01:30"; 125 gives "02:05".
                int a = Mathf.CeilToInt(brojac);

                hour = a / 3600;
                min = (a / 60) % 60;

                if (hour >= 1)
                {
                    vreme.text = string.Format("{0:00}:{1:00}", hour, min);
                    vreme2.text = string.Format("{0:00}:{1:00}", hour, min);
                }
                else
                {
                    sec = a % 60;

                    vreme.text = string.Format("{0:00}:{1:00}", min, sec);
                    vreme2.text = string.Format("{0:00}:{1:00}", min, sec);

                }

                if (brojac <= 0)
                {
                    pokreniBrojac = false;
                    UgasiSpecialOffer();
                }
            }
        }
    }

    /// <summary>
    /// Asks the "GooglePlay" object, if present, to save through SendMessage.
    /// </summary>
    void AutoSave()
    {
        if (GameObject.Find("GooglePlay") != null)
        {
            GameObject.Find("GooglePlay").SendMessage("AutoSave");
        }
    }

    /// <summary>
    /// Normally the offer starts only on reaching level 5, only if it was never shown, and only
    /// when "fullGame" is not 1; with testSpecialOffer set, any level-up without the full game sets
    /// the trigger key.
    /// </summary>
    void LevelUpCheckForSpecialOffer(int lvl)
    {

        if (!testSpecialOffer)
        {

            if (!PlayerPrefs.HasKey("IkadBioSpecialOffer"))
            {

                if (lvl == 5)
                {


                    if (PlayerPrefs.GetInt("fullGame", 0) != 1)
                    {

                        PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
                        // With no stored expiry, ProveriVreme compares now with itself and returns
                        // false, and because "IkadBioSpecialOffer" is absent, UpaliSpecialOffer
                        // opens a fresh window.
                        ProveriSpecialOffer();
                    }

                }
            }
        }
        else
        {

            if (PlayerPrefs.GetInt("fullGame", 0) != 1)
            {
                PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
                ProveriSpecialOffer();
            }

        }



    }

    /// <summary>
    /// Decides the offer state from PlayerPrefs: with the trigger key set it resumes while time
    /// remains, opens a new window if none was ever opened, and otherwise hides the button; without
    /// the key it hides it.
    /// </summary>
    void ProveriSpecialOffer()
    {

        if (PlayerPrefs.HasKey("UpaliSpecialOffer"))
        {
            if (ProveriVreme())
            {
                NastaviSpecialOffer();

            }
            else
            {
                if (!PlayerPrefs.HasKey("IkadBioSpecialOffer"))
                {
                    UpaliSpecialOffer();

                }
                else
                {
                    UgasiSpecialOffer();


                }
            }
        }
        else
        {
            UgasiSpecialOffer();

        }
    }

    bool pauza;

    bool ProveriVreme()
    {

        System.DateTime now = System.DateTime.Now;
        // The expiry is stored as DateTime.ToBinary text; when it is absent the default is the
        // current time, which reads as expired.
        long temp = System.Convert.ToInt64(PlayerPrefs.GetString("VremeGasenjaSpecialOffera", System.DateTime.Now.ToBinary().ToString()));
        System.DateTime dt = System.DateTime.FromBinary(temp);

        System.TimeSpan ts = dt.Subtract(now);

        // Truncated to whole seconds, so less than one second left counts as expired; when time
        // remains, the countdown is reset from the clock.
        int razlikaInt = (int)ts.TotalSeconds;

        UnityEngine.Debug.Log(" Special Offer ################ " + razlikaInt);
        if (razlikaInt <= 0)
        {
            return false;
        }
        else
        {

            PodesiSpecialOfferBrojac(razlikaInt);
            return true;
        }

    }

    /// <summary>
    /// Opens a window of 24 hours, or 2 minutes in test mode, stores its end and sets
    /// "IkadBioSpecialOffer", so ProveriSpecialOffer never opens a second window.
    /// </summary>
    void UpaliSpecialOffer()
    {

        System.DateTime brojaciDate;
        int sekundeBrojaca = 0;

        if (!testSpecialOffer)
        {
            brojaciDate = System.DateTime.Now.AddHours(24);
            sekundeBrojaca = 24 * 3600;

        }
        else
        {

            brojaciDate = System.DateTime.Now.AddMinutes(2);
            sekundeBrojaca = 2 * 60;


        }

        PlayerPrefs.SetString("VremeGasenjaSpecialOffera", brojaciDate.ToBinary().ToString());

        PlayerPrefs.SetString("IkadBioSpecialOffer", "sss");

        PodesiSpecialOfferBrojac(sekundeBrojaca);

        pokreniBrojac = true;

        ConstSet.showSpecialOffer = true;
        specialOfferDugme.SetActive(true);

    }

    void NastaviSpecialOffer()
    {
        pokreniBrojac = true;
        ConstSet.showSpecialOffer = true;
        specialOfferDugme.SetActive(true);

    }

    /// <summary>
    /// Deleting the trigger key makes later ProveriSpecialOffer calls keep the offer hidden.
    /// </summary>
    public void UgasiSpecialOffer()
    {
        ConstSet.showSpecialOffer = false;
        pokreniBrojac = false;
        specialOfferDugme.SetActive(false);
        PlayerPrefs.DeleteKey("UpaliSpecialOffer");
    }

    void PodesiSpecialOfferBrojac(int trenutnibrojac)

    {

        // Both are set equal so that Update's first refresh comes one second later; the text is
        // written here at once.
        brojacPrethodniTik = trenutnibrojac;
        brojac = trenutnibrojac;

        Debug.Log("Podesavam Special Offer Broja na " + brojac);

        int a = Mathf.CeilToInt(trenutnibrojac);

        hour = a / 3600;
        min = (a / 60) % 60;
        sec = a % 60;

        Debug.Log("Podesavam Special Offer Sati " + hour);

        if (hour >= 1)
        {
            vreme.text = string.Format("{0:00}:{1:00}", hour, min);
            vreme2.text = string.Format("{0:00}:{1:00}", hour, min);
        }
        else
        {

            vreme.text = string.Format("{0:00}:{1:00}", min, sec);
            vreme2.text = string.Format("{0:00}:{1:00}", min, sec);

        }

    }

    /// <summary>
    /// Recomputes the remaining time from the clock after a resume: an expired offer is hidden, and
    /// otherwise ProveriSpecialOffer restarts the countdown from the real remaining time, covering
    /// time spent paused.
    /// </summary>
    void PodesiPoslePause()
    {
        System.DateTime now = System.DateTime.Now;
        long temp = System.Convert.ToInt64(PlayerPrefs.GetString("VremeGasenjaSpecialOffera", System.DateTime.Now.ToBinary().ToString()));
        System.DateTime dt = System.DateTime.FromBinary(temp);

        System.TimeSpan ts = dt.Subtract(now);

        int razlikaInt = (int)ts.TotalSeconds;

        UnityEngine.Debug.Log(" Special Offer Posle REsume ################ " + razlikaInt);

        if (razlikaInt <= 0)
        {
            UgasiSpecialOffer();
        }

        ProveriSpecialOffer();
    }

    /// <summary>
    /// Runs only when pauza is set and the app is resuming (arg false).
    /// </summary>
    void OnApplicationPause(bool arg)
    {
        if (pauza)
        {
            if (!arg)
            {


                PodesiPoslePause();



            }
        }

    }
}
