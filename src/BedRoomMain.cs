/*
 * Runs the bedroom screen. A tap on a lamp toggles a darkness overlay that puts the character to
 * sleep or wakes it, a potion button spends a stored energy potion, and a timer shows a status
 * bubble while the character is awake. Sleep state lives in static ConstSet flags shared with
 * other screens; here only TurnOffLight sets them and only TurnOnLight clears them. Start restores
 * the lamp state from the stored LeftToSleep flag, and OnEnable turns the light back on for every
 * entry after the first.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

public class BedRoomMain : MonoBehaviour {

    public Transform LapmsHolder; 

    public Transform Darkness; 
    public Transform DarknessEffect;

    public Transform EnergyController;

    /// <summary>
    /// Time after which Update may show the next bubble; 0 means nothing is scheduled yet, so the
    /// first check only schedules.
    /// </summary>
    private float checkTimeForBubbles = 0f;
    /// <summary>
    /// Seconds between bubbles while the character is awake.
    /// </summary>
    private float stepForBubblesCheck = 10f;

    public Transform ControlRoomDecor;

    public Transform PotionsButton;
    public TextMesh potionsAmount;

    public Transform EnergyControllerTrans;

    private Transform tempTransform;

    public Transform ControlBubbles;

    /// <summary>
    /// Static, so it is shared by every instance and survives re-enabling; OnEnable clears it after
    /// the first entry.
    /// </summary>
    public static bool firstTimeEntered = true;

    /// <summary>
    /// Unity runs OnEnable before Start on the first activation, so on first entry this stored-flag
    /// decision is applied after OnEnable has run.
    /// </summary>
    void Start () {
        if(!PlayerPrefsX.GetBool("LeftToSleep" , false)) {
            TurnOnLight(); } else {
            TurnOffLight(); }
    }
    void OnEnable () {


        // Resetting to 0 makes the first Update after entry only schedule a bubble 10 seconds out
        // instead of showing one at once.
        checkTimeForBubbles = 0f;
        ControlRoomDecor.GetComponent<DressBedRoom>().SetNewElementsBadgeMainInterface();

        if(!firstTimeEntered) // to je zato sto se palilo svetlo na OnEnable zato sto ova skripta nije bila setovana da ne radi update
            TurnOnLight();
        // TurnOnLight clears isSleeping just above, so this sound plays only on the first entry or
        // when the tutorial keeps the light off.
        if(ConstSet.isSleeping) {
            SoundController.sc.PlaySound(20);
        }
        firstTimeEntered = false;

        if(!EnergyControllerTutorial.isTutorial) {
            SetPotionsButton();
        }
    }
    /// <summary>
    /// Shows the count in slot 0 of the stored four-slot array, which is 0 when nothing has been
    /// stored.
    /// </summary>
    private void SetPotionsButton () {
        int[] points = new int[4];

        points = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions" , 0 , 4);
        potionsAmount.text = points[0].ToString();

    }
    /// <summary>
    /// Spends one potion from slot 0: with 3 stored, the energy controller is told and both the
    /// label and the store become 2. With 0 stored only a sound plays, and the unchanged array is
    /// written back.
    /// </summary>
    private void  DrinkEnergyPotion () {


        int[] points = new int[4];
        points = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions" , 0 , 4);
        if(points[0] > 0) {
            if(GameObject.Find("Comunication") != null) {
                GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj" , "Popio Energy Potion iz Spavace Sobe");
            }
            SoundController.sc.PlaySound(SoundIndex.zvuk_coinsSpent);
            EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionEnergijaSpavanje();
            points[0]--;
            potionsAmount.text = points[0].ToString();
        } else {
            SoundController.sc.PlaySound(SoundIndex.zvuk_refillCoins); // ovaj nema pozitivan OK , nema sta da se kaze!
        }
        PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions" , points);
    }

    /// <summary>
    /// Stops both looping sleep sounds so they do not carry into other screens.
    /// </summary>
    void OnDisable () {
        SoundController.sc.StopLoopSound(23);
        SoundController.sc.StopLoopSound(20);

        if(AnimController.AnimCtrl != null) {
            AnimController.AnimCtrl.ResetAnim();
        }
    }

    /// <summary>
    /// Started by name, so TurnOffLight's StopCoroutine cancels a pending run; several sleeps
    /// within 0.5 seconds send a single Reklame message.
    /// </summary>
    IEnumerator Reklame () {
        yield return new WaitForSeconds(0.5f);
        if(GameObject.Find("Comunication") != null) {
            GameObject.Find("Comunication").SendMessage("Reklame" , "Sleep");
        }
    }

    /// <summary>
    /// The darkness always appears, but the sleep flags are set only in the tutorial or when
    /// bedroom energy is below 99 and the character is not sick; at 99 or more and healthy the room
    /// goes dark with the character still awake.
    /// </summary>
    void TurnOffLight () {
        Darkness.gameObject.SetActive(true);
        DarknessEffect.gameObject.SetActive(true);

        if(EnergyControllerTutorial.isTutorial) {

            AnimController.AnimCtrl.StopWaiting();
            AnimController.AnimCtrl.ForbidListening();


            SoundController.sc.PlaySound(23); // uspavljavanje lapsa
            ConstSet.goneToSleep = true;
            ConstSet.isSleeping = true;
            EnergyController.GetComponent<EnergyControllerTutorial>().LightIsOff();
        } else if(EnergyController.GetComponent<EnergyController>().getBedRoomEnergy() < 99 && !ConstSet.isSick) {

            AnimController.AnimCtrl.StopWaiting();
            AnimController.AnimCtrl.ForbidListening();

            SoundController.sc.PlaySound(23); // uspavljavanje lapsa
            ConstSet.goneToSleep = true;
            ConstSet.isSleeping = true;
            if(GameObject.Find("AchievementsCounter") != null) {
                GameObject.Find("AchievementsCounter").SendMessage("StavioGaDaSpava");
            }
            StopCoroutine("Reklame");
            StartCoroutine("Reklame"); // da se javi medijacionom sloju da puste reklamu


        } else if(ConstSet.isSick) {
            // Pushes the periodic check 10 seconds past this sick bubble so a second bubble does
            // not follow at once.
            checkTimeForBubbles = Time.time + stepForBubblesCheck;
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Sick);
        }

        AnimController.AnimCtrl.ResetAnim();

        
    }
    /// <summary>
    /// In the tutorial the light stays off until the tutorial's bedroom energy reaches 100; the
    /// early return leaves the darkness and the sleep flags untouched.
    /// </summary>
    void TurnOnLight () {
        if(EnergyControllerTutorial.isTutorial) {
            if(EnergyController.GetComponent<EnergyControllerTutorial>().getBedRoomEnergy() < 100) {
                return;
            }
            EnergyController.GetComponent<EnergyControllerTutorial>().LightIsOn();
        }

        SoundController.sc.StopLoopSound(23);
        SoundController.sc.StopLoopSound(20);
        Debug.Log("Turn On Light");
        Darkness.gameObject.SetActive(false);
        DarknessEffect.gameObject.SetActive(false);

        ConstSet.isSleeping = false;
        ConstSet.goneToSleep = false;

        AnimController.AnimCtrl.ResetAnim();
    }

    void Update () {


        // When the Comunication flag is set, only that object is messaged; otherwise, if no dialog
        // is open, energy is saved, notifications are scheduled and the app quits.
        if(Input.GetKeyUp(KeyCode.Escape)) {
            if(Comunication.Chartboost) {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            } else {
                if(!ConstSet.dialogActive) {
                    Debug.Log("ugasi igricu iz Kuhinje");
                    EnergyController.GetComponent<EnergyController>().SaveOnExit();
                    EnergyControllerTrans.GetComponent<EnergyController>().ScheduleNotifications();
                    Application.Quit();
                }
            }
        }

        // Press records which lamp, darkness or potion button was hit, so release can require the
        // same object.
        if(Input.GetMouseButtonDown(0)) {
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray , out hit)) {
                for(int i = 0 ; i < LapmsHolder.childCount ; i++) {
                    if(hit.transform == LapmsHolder.GetChild(i)) {
                        tempTransform = hit.transform;
                    }
                }
                if(hit.transform == Darkness) {
                    tempTransform = Darkness;
                }
                if(hit.transform == PotionsButton) {
                    tempTransform = PotionsButton;
                }
            }
        }

        if(Input.GetMouseButtonUp(0)) {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray , out hit)) {
                for(int i = 0 ; i < LapmsHolder.childCount ; i++) {
                    // A lamp toggles only when press and release hit the same lamp; whether the
                    // darkness is active decides between off and on.
                    if(hit.transform == tempTransform && hit.transform == LapmsHolder.GetChild(i)) {
                        if(!Darkness.gameObject.activeInHierarchy) { // gasi, svetio je
                            SoundController.sc.PlaySound(8);
                            TurnOffLight();   //aktiviraj efekat tame
                        } else {
                            SoundController.sc.PlaySound(9);
                            TurnOnLight();

                        }
                    }
                }
                // The potion button acts on release alone, without checking where the press began.
                if(hit.transform == PotionsButton) {
                    DrinkEnergyPotion();
                }
            }
        }
        // Runs only while awake. Entered at t=5: the first frame sets 15, the first frame after 15
        // shows a bubble and sets about 25, and so on.
        if(!ConstSet.goneToSleep && !ConstSet.isSleeping && checkTimeForBubbles < Time.time) {
            if(checkTimeForBubbles != 0) {
                ShowBubble();

            }
            checkTimeForBubbles = Time.time + stepForBubblesCheck;
        }
    }

    /// <summary>
    /// Shows at most one bubble, picking the first true flag in the order sick, piss, hungry,
    /// tired, bored; with none set, nothing shows.
    /// </summary>
    void ShowBubble () {


        if(ConstSet.isSick) {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Sick);
        }
        else if(ConstSet.isGonnaPiss) {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Piss);
        } else if(ConstSet.isHungry) {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Hungry);
        } else if(ConstSet.isTired) {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Tired);
        } else if(ConstSet.isBored) {
            ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Borred);
        }

    }
}
