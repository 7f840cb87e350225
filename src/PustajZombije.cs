/*
 * Spawns pooled objects, the children of obicniHolder, into five equal lanes across the camera's
 * width, on an Invoke chain in which Baci schedules its own next call. Update advances timer,
 * which cycles from 0 to 67 seconds of unpaused play. On each call Baci reads timer to pick a
 * window of child indices, the delay until its next call, and whether one or two lanes fire, and
 * spawns nothing in the gaps between windows. Pokreni then activates free children from that
 * window at lane centres. The public static flags drugiKrug and treciKrug shorten the delays in
 * two late windows, and the chain ends when glavnaKontrola.KrajIgre is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PustajZombije : MonoBehaviour
{
    /// <summary>
    /// Pool whose children are activated by index. Baci's windows reach index 83, so it needs at
    /// least 84 children, and its own y and z become every spawn's y and z.
    /// </summary>
    public Transform obicniHolder;

    /// <summary>
    /// World x of the left and right screen edges, computed once in Start.
    /// </summary>
    float sirinaLevo;
    float sirinaDesno;
    /// <summary>
    /// Width of one lane, a fifth of the screen's world width.
    /// </summary>
    float razmak;

    /// <summary>
    /// Seconds until the next Baci call, chosen by the window Baci is in.
    /// </summary>
    float brzinaPadanja;
    /// <summary>
    /// Seconds into the current cycle; Update wraps it to 0 past 67, and an inspector value sets
    /// where play starts.
    /// </summary>
    public float timer;

    /// <summary>
    /// Lets the 50 to 63 window start TreciKrug only once per component lifetime.
    /// </summary>
    bool jednom=true;
    /// <summary>
    /// Makes only the first wrap of timer switch drugiKrug on.
    /// </summary>
    bool jednomDrugiKrug = true;

    /// <summary>
    /// Static, so it is not reset when a new instance starts; Start sets it back to false.
    /// </summary>
    public static bool drugiKrug = false;
    /// <summary>
    /// Half-open range [min, max) of child indices that Pokreni draws from.
    /// </summary>
    int max;
    int min;

    /// <summary>
    /// Rebuilt on every Pokreni call from the children that are inactive at that moment.
    /// </summary>
    int[] pomocniNiz;

    /// <summary>
    /// When true, Baci spawns nothing on that call but still schedules the next one.
    /// </summary>
    bool stani;
    /// <summary>
    /// Chooses between the ten two-lane patterns and the five single lanes.
    /// </summary>
    bool DvaURedu;
    public static bool treciKrug;

    void Start()
    {
        // The statics are cleared here so a new game starts without the faster delays of the later
        // windows.
        DvaURedu = false;
        drugiKrug = false;
        treciKrug = false;
        // Example: edges at -5 and 5 give razmak 2, so lane centres fall at -4, -2, 0, 2 and 4.
        sirinaLevo = Camera.main.ScreenToWorldPoint(new Vector3(0, 0)).x;
        sirinaDesno = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x;
        razmak = (sirinaDesno - sirinaLevo) / 5;

        // Delay before the first Baci only; afterwards each window sets it.
        brzinaPadanja = .85f;

        // Baci assigns min and max again before Pokreni reads them.
        max = 15;

        Invoke("Baci", brzinaPadanja);
    }
    /// <summary>
    /// Started once from the 50 to 63 window. It sets stani for 4 seconds after a 128-second wait,
    /// then turns drugiKrug off and treciKrug on. Baci assigns stani on each call, so these writes
    /// last only until its next call.
    /// </summary>
    IEnumerator TreciKrug()
    {
        yield return new WaitForSeconds(128f);
        stani = true;
        yield return new WaitForSeconds(4f);
        stani = false;
        drugiKrug = false;
        treciKrug = true;
    }
    void Baci()
    {
        // The windows use strict bounds and leave gaps (8 to 10, 16 to 17, 26 to 28, 35 to 37, 47
        // to 50, 63 to 67) that fall to the final else. That branch only sets stani, so the
        // previous window's delay, range and lane mode carry over. Example: timer 9 spawns nothing
        // and waits the 0.8 s that timer 7 chose; timer exactly 10 is also a gap.
        if (timer < 8)
        {
            DvaURedu = true;
            stani = false;
            brzinaPadanja = .8f;
            min = 0;
            max = 15;
        }
        else if (timer > 10 && timer < 16)
        {
            DvaURedu = false;
            stani = false;
            brzinaPadanja = .65f;
            min = 15;
            max = 25;
        }
        else if (timer > 17 && timer < 26)
        {
            DvaURedu = true;
            stani = false;
            brzinaPadanja = .6f;
            min = 25;
            max = 40;
        }
        else if (timer > 28 && timer < 35)
        {
            DvaURedu = false;
            stani = false;
            brzinaPadanja = .65f;
            min = 40;
            max = 50;
        }
        else if(timer > 37 && timer < 47)
        {
            DvaURedu = true;
            stani = false;
            // In either later round this window calls Baci every 0.4 s instead of 0.5 s.
            if (drugiKrug || treciKrug)
                brzinaPadanja = .4f;
            else
                brzinaPadanja = .5f;

            min = 50;
            max = 70;
        }
        else if (timer > 50 && timer < 63)
        {
            DvaURedu = true;
            stani = false;
            if (drugiKrug || treciKrug)
                brzinaPadanja = .4f;
            else
                brzinaPadanja = .45f;
            // This window draws from children 65 to 83.
            min = 65;
            max = 84;
            // The first visit to this window starts TreciKrug; later cycles skip it.
            if (jednom)
            {
                jednom = false;
                StartCoroutine("TreciKrug");
            }
        }

        else
        {
            stani = true;
        }

        // In the paused state timer keeps its value, and the chain still reschedules below.
        if (stani == false)
        {
            if (DvaURedu)
            {

                // Random.Range with ints excludes the upper bound, so rand runs 0 to 199. Each of
                // the ten bands of 20 gives one pair pattern a 10% chance, and the last band takes
                // 180 to 199.
                int rand = Random.Range(0, 200);
                if (rand < 20)
                    Pokreni(6);
                else if (rand < 40)
                    Pokreni(7);
                else if (rand < 60)
                    Pokreni(8);
                else if (rand < 80)
                    Pokreni(9);
                else if (rand < 100)
                    Pokreni(10);
                else if (rand < 120)
                    Pokreni(11);
                else if (rand < 140)
                    Pokreni(12);
                else if (rand < 160)
                    Pokreni(13);
                else if (rand < 180)
                    Pokreni(14);
                else if (rand < 201)
                    Pokreni(15);
            }
            else
            {
                // Range 0 to 99 in five bands of 20 gives each single lane, 1 to 5, a 20% chance.
                int rand = Random.Range(0, 100);
                if (rand < 20)
                    Pokreni(1);
                else if (rand < 40)
                    Pokreni(2);
                else if (rand < 60)
                    Pokreni(3);
                else if (rand < 80)
                    Pokreni(4);
                else if (rand < 101)
                    Pokreni(5);
            }


        }
        // On game over any pending Baci is cancelled and the chain ends. Otherwise it reschedules
        // with the delay chosen above, so a new window's delay applies from the next interval.
        if(glavnaKontrola.KrajIgre)
        {
            CancelInvoke("Baci");
        }
        else
            Invoke("Baci", brzinaPadanja);
    }
    /// <summary>
    /// Restarts the chain after game over cancelled it. Invoke does not cancel a pending call, so
    /// calling this while the chain is still running adds a second chain.
    /// </summary>
    public void NastaviSaPustanjem()
    {
        Invoke("Baci", brzinaPadanja);
    }
    /// <summary>
    /// arg 1 to 5 fills the single lane arg - 1; arg 6 to 15 fills a fixed pair of lanes listed at
    /// each branch, counted 0 to 4 from the left.
    /// </summary>
    void Pokreni(int arg)
    {
        // Counts the inactive children in the window. With none, returning here keeps
        // Random.Range(min, min), which returns min, from indexing past the end of pomocniNiz.
        int zbir = 0;
        for (int i = min; i < max; i++)
        {
            if (obicniHolder.GetChild(i).gameObject.activeInHierarchy == false)
                zbir++;

        }
        if (zbir == 0)
            return;
        // the free zombies of the window [min, max) from index min on, where Random.Range(min, pomocniNiz.Length) picks
        pomocniNiz = new int[min + zbir];
        // Starting the counter at min puts the free indices in slots min to min + zbir - 1.
        int brojac = min;
        for (int i = min; i < max; i++)
        {
            if (obicniHolder.GetChild(i).gameObject.activeInHierarchy == false)
            {
                pomocniNiz[brojac] = i;
                brojac++;
            }

        }
        if (arg == 1)
        {
            // Example: min 15 with free children 17, 20 and 24 gives a length of 18, so poz is 15,
            // 16 or 17 and maps to one of those three children.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                // x is the centre of lane arg - 1. Example: sirinaLevo -5 and razmak 2 with arg 3
                // give -5 + 1 + 4 = 0, the middle lane.
                obicniHolder.GetChild(pomocniNiz[poz]).position =
                new Vector3(sirinaLevo + razmak / 2 + ((arg - 1) * razmak), obicniHolder.position.y, obicniHolder.position.z);

                // The position is set first, so the child is already in its lane when it becomes
                // active.
                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

        }
        else if (arg == 2)
        {
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + ((arg - 1) * razmak), obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

        }
        else if (arg == 3)
        {
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + ((arg - 1) * razmak), obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

        }
        else if (arg == 4)
        {
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + ((arg - 1) * razmak), obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

        }
        else if (arg == 5)
        {
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + ((arg - 1) * razmak), obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

        }
        else if (arg == 6)
        {
            // Lanes 0 and 1.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 0 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            // The second pick is independent and may land on the child just activated. The check
            // below then fails and only one spawns, as it always does when a single child is free.
            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 1 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 7)
        {
            // Lanes 1 and 2.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 1 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 2 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 8)
        {
            // Lanes 2 and 3.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 2 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 3 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 9)
        {
            // Lanes 3 and 4.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 3 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 4 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 10)
        {
            // Lanes 0 and 4, the two outer lanes.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 0 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 4 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 11)
        {
            // Lanes 1 and 3.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 1 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 3 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }

        else if (arg == 12)
        {
            // Lanes 0 and 3.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 0 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 3 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 13)
        {
            // Lanes 1 and 4.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 1 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 4 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 14)
        {
            // Lanes 2 and 4.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 2 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 4 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
        else if (arg == 15)
        {
            // Lanes 0 and 2.
            int poz = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz]).position =
            new Vector3(sirinaLevo + razmak / 2 + 0 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz]).gameObject.SetActive(true);
            }

            int poz1 = Random.Range(min, pomocniNiz.Length);

            if (obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.activeInHierarchy == false)
            {
                obicniHolder.GetChild(pomocniNiz[poz1]).position =
            new Vector3(sirinaLevo + razmak / 2 + 2 * razmak, obicniHolder.position.y, obicniHolder.position.z);

                obicniHolder.GetChild(pomocniNiz[poz1]).gameObject.SetActive(true);
            }

        }
    }
    void Update()
    {

        // timer advances only during unpaused play before game over, so the windows measure
        // playing time.
        if (!glavnaKontrola.KrajIgre && !glavnaKontrola.upaljenaPauza)

        {
            timer += Time.deltaTime;
            // Past 67 the cycle restarts at 0 and any overshoot is dropped. Example: 67.02 becomes
            // 0, back in the first window. Only the first wrap switches drugiKrug on.
            if (timer > 67f)
            {
                if (jednomDrugiKrug)
                {
                    jednomDrugiKrug = false;
                    drugiKrug = true;
                }
                timer = 0;
            }
        }
    }
}
