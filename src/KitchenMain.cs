/*
 * Runs the kitchen screen. The player drags a food or potion item from a slot to the character's
 * mouth, and releasing it within 0.85 world units of the mouth feeds the character. Update tracks
 * the press, moves the dragged item every frame and measures its XY distance to the mouth, then
 * hands off to ZavrshioJeHranu on release. That method chooses between eating, drinking a potion
 * or refusing, based on the static ConstSet flags and the EnergyController kitchen energy, and
 * reports achievements through PojeoHranuSaImenom. The arrow buttons scroll the plates and the
 * potions button opens the full-screen food shop; each of these needs press and release on the
 * same object.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using ArabicSupport;

public class KitchenMain : MonoBehaviour {

    public Transform EnergyControllerTrans;


    public Transform potionsButton;


    /// <summary>
    /// Each slot's first child, when present, is the item that can be dragged.
    /// </summary>
    public Transform[] foodSlots;
    /// <summary>
    /// Item being dragged; set on press and read on release.
    /// </summary>
    private Transform selectedFood;
    /// <summary>
    /// World position the item returns to after a drop, whether it was eaten or not.
    /// </summary>
    private Vector3 pocetnaPozHrana;
    /// <summary>
    /// True from a press on an item until the next release; while it is set, Update moves the item
    /// every frame.
    /// </summary>
    private bool poceoHrana;

    public Transform pozicijaUsta;
    /// <summary>
    /// XY distance from the dragged item to pozicijaUsta; updated each drag frame and compared with
    /// 0.85 on release.
    /// </summary>
    private float razdaljinaOdUsta;

    private string rezKamera;

    public Transform strelicaLevo;
    public Transform strelicaDesno;

    /// <summary>
    /// Pool of effect objects; one inactive entry is reused for each meal.
    /// </summary>
    public GameObject[] efekatStvaranjaHrane;

    public Transform ControlRoomDecor;

    public Transform ControlBubbles;

    private Transform tempTransform;

    public Transform ControlFlow;

    public Transform kontrolaHrane;

    /// <summary>
    /// Plate animators that all receive the same scroll trigger.
    /// </summary>
    public Animator[] tanjiriAnim;

    private string pom = string.Empty;

    void OnEnable () {
        // da namesti badzeve
        ControlRoomDecor.GetComponent<DressKitchen>().SetNewElementsBadgeMainInterface();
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
                    EnergyControllerTrans.GetComponent<EnergyController>().SaveOnExit();

                    EnergyControllerTrans.GetComponent<EnergyController>().ScheduleNotifications();
                    Application.Quit();
                }
            }
        }

        // Clearing tempTransform first means a press on nothing leaves no button armed for the
        // release.
        if(Input.GetMouseButtonDown(0)) {
            Debug.Log("treba da ugasi slusanje");
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray , out hit)) {
                for(int i = 0 ; i < foodSlots.Length ; i++) {
                    // Empty slots are skipped, and the ray must hit the child itself, not the
                    // slot.
                    if(foodSlots[i].childCount > 0 && hit.transform == foodSlots[i].GetChild(0)) {
                        tempTransform = foodSlots[i].GetChild(0);
                        selectedFood = tempTransform;
                        pocetnaPozHrana = selectedFood.transform.position;
                        poceoHrana = true;
                        PoceoJeHranu();
                    }
                }
                if(hit.transform == potionsButton) {
                    tempTransform = potionsButton;
                }
                if(hit.transform == strelicaLevo) {
                    tempTransform = strelicaLevo;
                }
                if(hit.transform == strelicaDesno) {
                    tempTransform = strelicaDesno;
                }
            }
        }

        // ScreenToWorldPoint at depth 10 keeps the item under the pointer, 10 units in front of
        // the camera.
        if(poceoHrana) {
            //Da se objekat poklapa sa mojim drzanjem
            Vector3 stara = selectedFood.position;
            selectedFood.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x , Input.mousePosition.y , 10));
            Vector2 poz = new Vector2(pozicijaUsta.position.x , pozicijaUsta.position.y);
            Vector2 pozSelected = new Vector2(selectedFood.position.x , selectedFood.position.y);

            float razdaljinaX = selectedFood.position.x - poz.x;
            float razdaljinaY = selectedFood.position.y - poz.y;

            //racunaj taistu distancu od Y i od X pozicije, ne gleda se ostojanje po Z jer je to moja ruka sto mi se menja u z-wave zbog razdaljine kamere i ekrana
            razdaljinaOdUsta = Vector2.Distance(poz , pozSelected);

        }

        if(Input.GetMouseButtonUp(0)) {

            // The drop is resolved before the button checks. A drag sets tempTransform to the
            // item, so ending a drag over an arrow does not press it.
            if(poceoHrana) {
                ZavrshioJeHranu();
                poceoHrana = false;
            }


            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray , out hit)) {
                // Buttons fire only when press and release hit the same object.
                if(hit.transform == tempTransform) {
                    if(hit.transform == potionsButton) {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        PotionsClicked();
                    }
                    if(hit.transform == strelicaLevo) {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        PomeriLevo();
                    }
                    if(hit.transform == strelicaDesno) {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        PomeriDesno();
                    }
                }
            }
        }
    }



    void PoceoJeHranu () {
    }
    /// <summary>
    /// Started by name, so each new meal restarts it and the sound plays 0.3 seconds after the last
    /// meal.
    /// </summary>
    IEnumerator PlaySoundFoodMagic () {
        yield return new WaitForSeconds(0.3f);
        SoundController.sc.PlaySound(5);

    }
    /// <summary>
    /// Example: an item at (1.0, 0.5) with the mouth at (0.5, 0.0) is about 0.71 away, under 0.85,
    /// so the drop counts as reaching the mouth. At 0.85 or more the item only snaps back and stays
    /// visible.
    /// </summary>
    void ZavrshioJeHranu () {
        if(razdaljinaOdUsta < 0.85f) {
            // da je pojeo
            if(EnergyControllerTutorial.isTutorial) {
                AnimController.AnimCtrl.PlayEatAnimation();
                EnergyControllerTrans.GetComponent<EnergyControllerTutorial>().HeAteFood();
                selectedFood.transform.position = pocetnaPozHrana;
                selectedFood.gameObject.SetActive(false);
            } else {
                // Every potion counts toward achievements; food counts only when it will be
                // accepted below, that is, with kitchen energy under 100, not sick and not
                // canPiss.
                if(selectedFood.gameObject.name.Contains("Potions") || (EnergyControllerTrans.GetComponent<EnergyController>().m_kitchenEnergy < 100 && !ConstSet.isSick && !ConstSet.canPiss))
                    PojeoHranuSaImenom(selectedFood.gameObject.name);
                // The item is reset and hidden before the branches, and the refusal branches show
                // it again. The effect below therefore spawns at the slot position, because
                // selectedFood.position was already reset.
                selectedFood.transform.position = pocetnaPozHrana;
                selectedFood.gameObject.SetActive(false);

                // ovde se proverava da li je hrana ili napitak
                bool jelPojeoPotion = false;
                if(selectedFood.gameObject.name.Contains("Potions")) {
                    jelPojeoPotion = true;
                } else {
                    jelPojeoPotion = false;
                }

                // Food is accepted only with kitchen energy below 100. At 95 it is eaten, kitchen
                // energy changes by +10 and bathroom energy by -3; at 100 it is refused.
                if(!jelPojeoPotion && EnergyControllerTrans.GetComponent<EnergyController>().m_kitchenEnergy < 100 && !ConstSet.isSick && !ConstSet.canPiss) {
                    SoundController.sc.PlaySound(2);
                    kontrolaHrane.GetComponent<KontrolaHraneNova>().PojeoHranu(selectedFood.name);
                    EnergyControllerTrans.GetComponent<EnergyController>().ChangeEnergyKitchen(10);
                    EnergyControllerTrans.GetComponent<EnergyController>().ChangeEnergyBathroom(-3);
                    AnimController.AnimCtrl.PlayEatAnimation();
                    // Uses the first inactive effect and stops there; if every effect is already
                    // active, neither an effect nor the delayed sound plays.
                    for(int i = 0 ; i < efekatStvaranjaHrane.Length; i++) {
                        if(!(efekatStvaranjaHrane[i].activeInHierarchy)) {

                            efekatStvaranjaHrane[i].transform.position = selectedFood.position;
                            efekatStvaranjaHrane[i].SetActive(true);
                            StopCoroutine("PlaySoundFoodMagic");
                            StartCoroutine("PlaySoundFoodMagic");
                            break;
                        }
                    }
                } else if(jelPojeoPotion) {
                    if(selectedFood.gameObject.name.Contains("Potions0")) {
                        if(GameObject.Find("Comunication") != null) {
                            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj" , "Popio Energy Potion u Kuhinji");
                        }
                        // pojeo sleep potion
                        kontrolaHrane.GetComponent<KontrolaHraneNova>().PojeoHranu(selectedFood.name);
                        EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionEnergijaSpavanje();
                        Debug.Log("!!!!! fali pojeo sleep i kod i efekat !!!!!");
                    } else if(selectedFood.gameObject.name.Contains("Potions1")) {
                        if(GameObject.Find("Comunication") != null) {
                            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj" , "Popio Hungry Potion u Kuhinji");
                        }
                        // pojeo hungry potion

                        kontrolaHrane.GetComponent<KontrolaHraneNova>().PojeoHranu(selectedFood.name);
                        EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionHungry();
                        Debug.Log("!!!!! fali pojeo hungry i kod i efekat !!!!!");
                    } else if(selectedFood.gameObject.name.Contains("Potions2")) {
                        if(GameObject.Find("Comunication") != null) {
                            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj" , "Popio Max Potion u Kuhinji");
                        }
                        // pojeo health potion

                        kontrolaHrane.GetComponent<KontrolaHraneNova>().PojeoHranu(selectedFood.name);
                        EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionMax();
                        Debug.Log("!!!!! fali pojeo health i kod i efekat !!!!!");
                    } else if(selectedFood.gameObject.name.Contains("Potions3")) {
                        if(GameObject.Find("Comunication") != null) {
                            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj" , "Popio Size Potion u Kuhinji");
                        }
                        // pojeo size potion

                        kontrolaHrane.GetComponent<KontrolaHraneNova>().PojeoHranu(selectedFood.name);
                        EnergyControllerTrans.GetComponent<EnergyController>().PopioPotionSize();
                        Debug.Log("!!!!! fali pojeo size i kod i efekat !!!!!");
                    }
                } else if(ConstSet.isSick) {
                    AnimController.AnimCtrl.PlayNotHungryAnimation();
                    selectedFood.transform.position = pocetnaPozHrana;
                    selectedFood.gameObject.SetActive(true);
                    ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Sick);
                } else if(ConstSet.canPiss) {
                    AnimController.AnimCtrl.PlayNotHungryAnimation();
                    selectedFood.transform.position = pocetnaPozHrana;
                    selectedFood.gameObject.SetActive(true);
                    ControlBubbles.GetComponent<ControlBubbles>().ShowBubble(global::ControlBubbles.type.Piss);
                } else {
                    AnimController.AnimCtrl.PlayNotHungryAnimation();
                    selectedFood.transform.position = pocetnaPozHrana;
                    selectedFood.gameObject.SetActive(true);
                }

            }
        } else {
            selectedFood.transform.position = pocetnaPozHrana;
        }



    }

    void PotionsClicked () {
        // da se prikaze na celom ekranu shop sa hranom
        ControlFlow.GetComponent<ControlFlow>().FullScreenFoodShop();
    }

    /// <summary>
    /// Fires the same trigger on every plate, lets KontrolaHraneNova shift its contents, and
    /// restarts the delayed sound, so quick repeated taps play it once, 0.2 seconds after the last
    /// tap.
    /// </summary>
    void PomeriLevo () {
        for(int i = 0 ; i < tanjiriAnim.Length ; i++) {
            tanjiriAnim[i].SetTrigger("idiLevo");
        }
        kontrolaHrane.GetComponent<KontrolaHraneNova>().StrelicaLevo();
        StopCoroutine("PlaySoundMoveFood");
        StartCoroutine("PlaySoundMoveFood");
    }
    void PomeriDesno () {
        for(int i = 0 ; i < tanjiriAnim.Length ; i++) {
            tanjiriAnim[i].SetTrigger("idiDesno");
        }
        kontrolaHrane.GetComponent<KontrolaHraneNova>().StrelicaDesno();
        StopCoroutine("PlaySoundMoveFood");
        StartCoroutine("PlaySoundMoveFood");
    }

    IEnumerator PlaySoundMoveFood () {
        yield return new WaitForSeconds(0.2f);
        SoundController.sc.PlaySound(6);
    }


    public void Glava () {
    }
    public void ZavrshiSwipe () {

    }

    /// <summary>
    /// Categories are matched with Contains, but each food achievement needs an exact name, so
    /// other items in those categories, or a name with any extra suffix, report nothing.
    /// </summary>
    void PojeoHranuSaImenom (string ime) {

        // da prepozna koji je i koji leveling

        if(
            ime.Contains("HranaDrinks")
            || ime.Contains("HranaFast")
            || ime.Contains("HranaFruits")
            || ime.Contains("HranaMeals")
            || ime.Contains("HranaSweet")
            || ime.Contains("HranaVeggies")) {
            if(ime == "HranaFast2") { // 7
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 7);
                }
            } else if(ime == "HranaFast3") // 8
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 8);
                }
            } else if(ime == "HranaFruits2") // 9
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 9);
                }
            } else if(ime == "HranaSweet5") // 10
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 10);
                }
            } else if(ime == "HranaFast7") // 11
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 11);
                }
            } else if(ime == "HranaMeals0") // 12
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 12);
                }
            } else if(ime == "HranaVeggies0") // 13
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 13);
                }
            } else if(ime == "HranaDrinks3") // 14
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 14);
                }
            } else if(ime == "HranaDrinks1") // 15
              {
                if(GameObject.Find("AchievementsCounter") != null) {
                    GameObject.Find("AchievementsCounter").SendMessage("PovecajAchZa1" , 15);
                }
            }
        } else if(ime.Contains("HranaPotions0")) {
            if(GameObject.Find("AchievementsCounter") != null) {
                GameObject.Find("AchievementsCounter").SendMessage("PopioEnergyPotion");
            }
        } else if(ime.Contains("HranaPotions1")) {
            if(GameObject.Find("AchievementsCounter") != null) {
                GameObject.Find("AchievementsCounter").SendMessage("PopioHungryPotion");
            }
        } else if(ime.Contains("HranaPotions2")) {
            if(GameObject.Find("AchievementsCounter") != null) {
                GameObject.Find("AchievementsCounter").SendMessage("PopioHealthPotion");
            }
        } else if(ime.Contains("HranaPotions3")) {
            if(GameObject.Find("AchievementsCounter") != null) {
                GameObject.Find("AchievementsCounter").SendMessage("BackToBabyAch");
            }
        }
    }

    void ButtonAnimation (Transform arg , int on) {

        if(on == 0) {
            if(arg.GetComponent<Animator>() != null)
                arg.GetComponent<Animator>().SetBool("dugmePritisnuto" , true);
        } else {
            if(arg.GetComponent<Animator>() != null)
                arg.GetComponent<Animator>().SetBool("dugmePritisnuto" , false);

        }
    }


	string RaycastFunctCamera (Vector3 tach){
		RaycastHit hit; 
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward * (4.71f));

		if(Physics.Raycast(ray,out hit,30f)){ 
			return hit.transform.name;
		}
		return ""; 
	}

    bool IspitivanjeSvajpa() {
		return false;
	}


}
