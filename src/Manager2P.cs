/*
 * Runs a two-player tic-tac-toe round on a 3x3 board of clickable objects, found by raycasting
 * under the mouse, and keeps win and draw counts in PlayerPrefs. Update turns a press and release
 * on the same cell name into Unesi, which writes the mark into Stanje, redraws the marks and turn
 * indicator, then asks ProveriKrajIgre for a completed line. A win or a full board starts
 * SacekajIResetuj, which blocks moves through mozeDaIgra, updates and saves the counts, waits, and
 * calls Resetuj for the next round. Other button names switch to the single-player objects or
 * activate the loader.
 */
using System;
using ArabicSupport;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Manager2P : MonoBehaviour {

    /// <summary>
    /// Name of the object under the cursor at mouse press; a release acts only when it hits the
    /// same name.
    /// </summary>
    private string rez = string.Empty;
    /// <summary>
    /// Name whose Animator was set pressed, so the release clears the pressed state on that same
    /// object.
    /// </summary>
    private string pom = string.Empty;
    public AudioSource zvukPotez;
    public AudioSource zvukPobeda;
    public AudioSource zvukNereseno;

    //Poruke za pobede,nereseno i statistiku
    public GameObject PobedioText;
    public GameObject NereshenoText;
    public GameObject PorukaX;
    public GameObject PorukaY;

    public GameObject GornjiMulti;
    public GameObject TurnZnakX;
    public GameObject TurnZnakY;

    public GameObject SingleGornji;
    public GameObject Singleplayer;
    public GameObject Poruka;
    public TextMesh[] Rezultati;
    /// <summary>
    /// Round counts shown in Rezultati[0], [1] and [2] and stored under the Multi keys; X is mark
    /// 0, O is mark 1.
    /// </summary>
    int brojPobedaX;
    int brojPobedaO;
    int brojNereseno;

    /// <summary>
    /// True when the next placed mark is 0 (X); Unesi flips it after every move and Resetuj leaves
    /// it alone, so a new round starts with the player who did not make the last move.
    /// </summary>
    bool Igrac1;
    /// <summary>
    /// Cleared while a round result is shown, so Unesi ignores clicks until Resetuj sets it again.
    /// </summary>
    bool mozeDaIgra = true;

    //Linije koje se ukljucuju posle pobede
    public GameObject[] Linije;

    /// <summary>
    /// Moves made this round; reaching 9 without a completed line is a draw.
    /// </summary>
    int brojPoteza = 0;
    /// <summary>
    /// Board cells in row order, index = row*3 + column: -1 empty, 0 for the X mark, 1 for the
    /// other mark.
    /// </summary>
    public int[] Stanje;

    Material save;
    int[][] mat;

    //Polja gde se oznacavaju x ili y
    public GameObject[] PoljaXPolja;
    public GameObject[] PoljaYPolja;

    public GameObject loader;
    public AudioSource DugmeZvuk;

    //Ucitava sacuvanu statistiku
    private void UcitajStatistiku() {
        // Only the X key is checked; when it exists all three are read. On first run the keys are
        // created with zero and the fields keep their default 0.
        if(PlayerPrefs.HasKey("brojPobedaXMulti")) {
            brojPobedaX = PlayerPrefs.GetInt("brojPobedaXMulti");
            brojPobedaO = PlayerPrefs.GetInt("brojPobedaOMulti");
            brojNereseno = PlayerPrefs.GetInt("brojNeresenoMulti");
        } else {
            PlayerPrefs.SetInt("brojPobedaXMulti",0);
            PlayerPrefs.SetInt("brojPobedaOMulti",0);
            PlayerPrefs.SetInt("brojNeresenoMulti",0);
        }
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();
    }

    //Snima statistiku
    private void SacuvajStatistiku() {
        PlayerPrefs.SetInt("brojPobedaXMulti",brojPobedaX);
        PlayerPrefs.SetInt("brojPobedaOMulti",brojPobedaO);
        PlayerPrefs.SetInt("brojNeresenoMulti",brojNereseno);
    }

    void Start() {
        UcitajStatistiku();
        // Stanje must hold nine entries before Resetuj, which clears the board only when the array
        // is longer than 4.
        Stanje = new int[9];
        for(int i = 0;i < 9;i++) {
            Stanje[i] = (-1);
        }
        // Resetuj runs while Igrac1 is still false, so it shows TurnZnakY; the coin flip below
        // switches the indicator to X in about half the starts.
        Resetuj(1);
        mat = new int[3][];
        for(int i = 0;i < 3;i++) {
            mat[i] = new int[3];
        }
        //random za pocetak igrca
        int rnd = UnityEngine.Random.Range(0,100);
        // Range(0,100) on ints returns 0..99, so values 0..49 give X the first move, a 50% chance.
        if(rnd < 50) {
            Igrac1 = true;
            TurnZnakX.SetActive(true);
            TurnZnakY.SetActive(false);
        }

    }

    //Poruke i cekanje pre restart-a
    private IEnumerator SacekajIResetuj(float t,int rez) {
        mozeDaIgra = false;

        // Codes from Unesi: 1 is a line of 1s (O wins), 2 a draw, 3 a line of 0s (X wins). Each
        // case shows the matching message objects and raises one counter.
        switch(rez) {
            case 1:
                PobedioText.SetActive(true);
                NereshenoText.SetActive(false);
                PorukaX.SetActive(false);
                PorukaY.SetActive(true);
                brojPobedaO++;
                break;
            case 2:
                PobedioText.SetActive(false);
                NereshenoText.SetActive(true);
                PorukaX.SetActive(false);
                PorukaY.SetActive(false);
                brojNereseno++;
                break;
            case 3:
                PobedioText.SetActive(true);
                NereshenoText.SetActive(false);
                PorukaX.SetActive(true);
                PorukaY.SetActive(false);
                brojPobedaX++;
                break;
        }

        // Counts are displayed and saved before the wait rather than after the reset.
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();
        SacuvajStatistiku();

        Poruka.SetActive(true);

		// The achievements object is optional; when present, its AchCounter gets PovecajIksOks
		// once per finished round, draws included.
		if (GameObject.Find ("AchievementsCounter") != null) {
			AchCounter achs = GameObject.Find ("AchievementsCounter").GetComponent<AchCounter>();
            achs.PovecajIksOks();
		}


        // Moves stay blocked for t seconds (2 from Unesi) while the result and the winning line
        // stay visible.
        yield return new WaitForSeconds(t);

        Poruka.SetActive(false);
        // Resetuj clears marks and lines and restores mozeDaIgra; the shared ConstSet counters are
        // updated only after that.
        Resetuj(0);

        ConstSet.miniGamesCounter++;
        ConstSet.finishedMiniGame = true;
    }

    //Ispituje da li je doslo do pobede ili neresenog ishoda
    public bool ProveriKrajIgre(int vrednost) {

        // Tests the eight lines for three cells equal to vrednost and lights the matching Linije
        // entry on the first hit: 0..2 rows, 3..5 columns, 6 the 0-4-8 diagonal, 7 the 2-4-6
        // diagonal. Example: mark 0 in cells 2, 4 and 6 fails the first seven tests and activates
        // Linije[7].
        if(Stanje[0] == Stanje[1] && Stanje[1] == Stanje[2] && Stanje[2] == vrednost) {
            Linije[0].SetActive(true);
            return true;
        }
        if(Stanje[3] == Stanje[4] && Stanje[4] == Stanje[5] && Stanje[5] == vrednost) {
            Linije[1].SetActive(true);
            return true;
        }
        if(Stanje[6] == Stanje[7] && Stanje[7] == Stanje[8] && Stanje[8] == vrednost) {
            Linije[2].SetActive(true);
            return true;
        }
        if(Stanje[0] == Stanje[3] && Stanje[3] == Stanje[6] && Stanje[6] == vrednost) {
            Linije[3].SetActive(true);
            return true;
        }
        if(Stanje[1] == Stanje[4] && Stanje[4] == Stanje[7] && Stanje[7] == vrednost) {
            Linije[4].SetActive(true);
            return true;
        }
        if(Stanje[2] == Stanje[5] && Stanje[5] == Stanje[8] && Stanje[8] == vrednost) {
            Linije[5].SetActive(true);
            return true;
        }
        if(Stanje[0] == Stanje[4] && Stanje[4] == Stanje[8] && Stanje[8] == vrednost) {
            Linije[6].SetActive(true);
            return true;
        }
        if(Stanje[2] == Stanje[4] && Stanje[4] == Stanje[6] && Stanje[6] == vrednost) {
            Linije[7].SetActive(true);
            return true;
        }

        return false;
    }

    //Vrsi potez u zadato polje i izmenjuje igraca
    private void Unesi(int polje,int igrac) {
        // Update already checks that the cell is empty; this guard stops moves while a result is
        // showing.
        if(!mozeDaIgra) return;
        // igrac 0 writes the X mark and hands the turn to the other player; any other value writes
        // 1 and hands it back.
        if(igrac == 0) {
            Stanje[polje] = 0;
            Igrac1 = false;
        } else {
            Stanje[polje] = 1;
            Igrac1 = true;
        }
        PromeniPolja();
        brojPoteza++;
        // Mark 0 is tested first, then 1; only the mover's mark changed, so at most one matches.
        // Wins are checked before the move count, so a ninth move that completes a line is a win,
        // not a draw.
        if(ProveriKrajIgre(0)) {
            zvukPobeda.Play();
            StartCoroutine(SacekajIResetuj(2f,3));
        } else if(ProveriKrajIgre(1)) {
            zvukPobeda.Play();
            StartCoroutine(SacekajIResetuj(2f,1));
        } else if(brojPoteza == 9) {
            // Nine moves with no line means a full board: a draw, which plays no sound.
            StartCoroutine(SacekajIResetuj(2f,2));
        }
    }

    //Resetuje ceo tablevisnu na pocetak
    public void Resetuj(int tez) {
        mozeDaIgra = true;

        // ProveriKrajIgre lights Linije 0..7 only, so index 8 is skipped here.
        if(Stanje.Length > 4) {
            for(int i = 0;i < 9;i++) {
                Stanje[i] = -1;
                PoljaXPolja[i].SetActive(false);
                PoljaYPolja[i].SetActive(false);
                if(i != 8)
                    Linije[i].SetActive(false);
            }
        }
        brojPoteza = 0;
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();
        // The turn indicator follows Igrac1 as it was left at the end of the last round.
        if(Igrac1) {
            TurnZnakX.SetActive(true);
            TurnZnakY.SetActive(false);
        } else {
            TurnZnakX.SetActive(false);
            TurnZnakY.SetActive(true);
        }
    }

    //Na mestu gde se vrsi potez mora se pojaviti simbol trenutnog igraca
    private void PromeniPolja() {
        // Shows the mark object for every filled cell, not just the new one; marks already shown
        // are simply set active again.
        for(int i = 0;i < 9;i++) {
            if(Stanje[i] == 0) {
                PoljaXPolja[i].SetActive(true);
            } else if(Stanje[i] == 1) {
                PoljaYPolja[i].SetActive(true);
            }
        }

        if(Igrac1) {
            TurnZnakX.SetActive(true);
            TurnZnakY.SetActive(false);
        } else {
            TurnZnakX.SetActive(false);
            TurnZnakY.SetActive(true);
        }

        zvukPotez.Play();
    }

    void Update() {

        //Uzima ime objekta nad kojim je pokazatelj misa
        if(Input.GetMouseButtonDown(0)) {
            // Press: remember what is under the cursor and set its pressed animation.
            rez = RaycastFunct(Input.mousePosition);
            AnimacijaDugmeta(rez,0);
        }
        //Nakon pustanja birra radi odredjenu akciju
        if(Input.GetMouseButtonUp(0)) {
            if(rez != string.Empty) {
                string rez2 = RaycastFunct(Input.mousePosition);
                // A click counts only when press and release hit the same object, so dragging off
                // a cell cancels it.
                if(rez == rez2) {
                    if(rez2 == "Polje0") {
                        // Occupied cells ignore the click; Igrac1 true places mark 0, otherwise
                        // mark 1. The same pattern repeats for cells 1 to 8.
                        if(Stanje[0] == -1) {
                            if(Igrac1)
                                Unesi(0,0);
                            else
                                Unesi(0,1);
                        }
                    } else if(rez2 == "Polje1") {
                        if(Stanje[1] == -1) {
                            if(Igrac1)
                                Unesi(1,0);
                            else
                                Unesi(1,1);
                        }
                    } else if(rez2 == "Polje2") {
                        if(Stanje[2] == -1) {
                            if(Igrac1)
                                Unesi(2,0);
                            else
                                Unesi(2,1);
                        }
                    } else if(rez2 == "Polje3") {
                        if(Stanje[3] == -1) {
                            if(Igrac1)
                                Unesi(3,0);
                            else
                                Unesi(3,1);
                        }
                    } else if(rez2 == "Polje4") {
                        if(Stanje[4] == -1) {
                            if(Igrac1)
                                Unesi(4,0);
                            else
                                Unesi(4,1);
                        }
                    } else if(rez2 == "Polje5") {
                        if(Stanje[5] == -1) {
                            if(Igrac1)
                                Unesi(5,0);
                            else
                                Unesi(5,1);
                        }
                    } else if(rez2 == "Polje6") {
                        if(Stanje[6] == -1) {
                            if(Igrac1)
                                Unesi(6,0);
                            else
                                Unesi(6,1);
                        }
                    } else if(rez2 == "Polje7") {
                        if(Stanje[7] == -1) {
                            if(Igrac1)
                                Unesi(7,0);
                            else
                                Unesi(7,1);
                        }
                    } else if(rez2 == "Polje8") {
                        if(Stanje[8] == -1) {
                            if(Igrac1)
                                Unesi(8,0);
                            else
                                Unesi(8,1);
                        }
                    } else if(rez2 == "1PL") {
                        // Switches to single-player: hides this board's message and top bar, shows
                        // the single-player objects, asks them to reset and reload their counts if
                        // they have those methods, then deactivates this object, which stops its
                        // Update.
                        DugmeZvuk.Play();
                        Poruka.SetActive(false);
                        GornjiMulti.SetActive(false);
                        Singleplayer.SetActive(true);
                        SingleGornji.SetActive(true);
                        Singleplayer.SendMessage("Resetuj",1,SendMessageOptions.DontRequireReceiver);
                        Singleplayer.SendMessage("UcitajStatistiku",SendMessageOptions.DontRequireReceiver);
                        this.gameObject.SetActive(false);
                    } else if(rez2 == "ExitDugme") {
                        DugmeZvuk.Play();

                        // The Comunication object may be absent; the event is only sent when it
                        // exists.
                        if(GameObject.Find("Comunication") != null) {
                            GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj","KrajMiniIgriceIksOks");
                        }

                        // Leaving the game is handed to the loader object by activating it.
                        loader.SetActive(true);
                    }
                }
            }
            // Release always clears the pressed animation of the object remembered in pom, whether
            // or not the click triggered an action.
            AnimacijaDugmeta(rez,1);
        }
    }
    //Vraca objekat nad kojim je pokazatelj misa
    private string RaycastFunct(Vector3 tach) {
        RaycastHit hit;
        // The ray reaches at most 30 units; the name of the hit collider's transform is returned,
        // or an empty string when nothing is hit, which Update treats as no target.
        Ray raz = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if(Physics.Raycast(raz,out hit,30f))
            return hit.transform.name;

        return string.Empty;
    }

    //Animacija dugmeta prilikom klika
    private void AnimacijaDugmeta(string arg,int on) {
        // on 0 marks the named object pressed, any other value unpresses it; both look it up by
        // name with GameObject.Find and act only when it has an Animator.
        if(on == 0) {
            pom = arg;
            if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null) {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
            }
        } else {
            if(GameObject.Find(pom) != null && GameObject.Find(pom).GetComponent<Animator>() != null) {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
            }
        }
    }
}
