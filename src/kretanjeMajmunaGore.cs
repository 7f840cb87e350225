/*
 * Moves a monkey sideways at a fixed height and turns it around when it touches the left or right
 * border trigger. Shared static flags on kontrolaMajmuni decide when it may move. Awake records
 * the starting y, FixedUpdate translates majmun while play is allowed, and the trigger handler
 * flips the direction. On start-stop levels, a left-border hit can freeze every monkey for 1.5
 * seconds through the shared zastaniStartStop flag.
 */
using UnityEngine;
using System.Collections;

public class kretanjeMajmunaGore : MonoBehaviour {

    public GameObject majmun;
    /// <summary>
    /// Only desno gets the initializer and levo defaults to false, so Start keeps the default
    /// direction of +1 unless the inspector sets exactly one of the two flags.
    /// </summary>
    public bool levo, desno = true;
    private int smer = 1;
    private float korigovanjeBrzine = 1f;

    /// <summary>
    /// Static, so one value scales the speed of every monkey, and each instance multiplies it by
    /// its own korigovanjeBrzine.
    /// </summary>
    public static float brzinaMajmunaGore = 1f;

    public bool DrugaVarijanta;
    private bool bombaPogodak;
    private float alpha;
    public BoxCollider2D kolMajmun;
    public SpriteRenderer bomba;

    void Awake()
    {
        pozY = this.transform.position.y;
    }

	// Use this for initialization
	void Start () {

        bombaPogodak = false;
        alpha = 0;
        bomba.color = new Color(bomba.color.r, bomba.color.g, bomba.color.b, 0);

        if (levo && !desno)
        {
            smer = -1;
        }
        else if (desno && !levo)
        {
            smer = 1;
        }
	}

    private float pozY;
    private bool stani = false;
    private bool smanjen = false;

	void FixedUpdate () {
		// Every physics step forces this object's y back to the Awake height and its z to 0.
		transform.position = new Vector3(transform.position.x, pozY, 0);

        if (kontrolaMajmuni.KretanjeMajmuna && !kontrolaMajmuni.krajIgre && !kontrolaMajmuni.pauza && kontrolaMajmuni.gamePlay && !stani && !kontrolaMajmuni.zastaniStartStop)
        {
            majmun.transform.Translate(Vector3.right * smer * brzinaMajmunaGore * korigovanjeBrzine * Time.deltaTime);
        }

        if (kontrolaMajmuni.krajIgre && kontrolaMajmuni.animacijaZaKrajIgre)
        { 
            // After game over with the end animation flag set, the monkey ignores the pause and
            // stop flags and runs off at a fixed 6 units per second.
            majmun.transform.Translate(Vector3.right * smer * 6 * Time.deltaTime);
        }

        // Passing through the band -0.1 < x < 0.1 clears the shared prviUdario flag.
        if (this.gameObject.transform.position.x > -0.1f)
        {
            if (this.gameObject.transform.position.x < 0.1f)
            {
                kontrolaMajmuni.prviUdario = false;
            }
        }

        if (bombaPogodak)
        {
            alpha += Time.deltaTime;
            if (alpha > 1) { alpha = 1; }

            bomba.color = new Color(bomba.color.r, bomba.color.g, bomba.color.b, alpha);
        }
	}

    /// <summary>
    /// "smanji" narrows the collider from 1.6 to 0.9 and raises speed by the 1.159 factor, and any
    /// other argument restores both; the call is ignored when DrugaVarijanta is set.
    /// </summary>
    public void PodesiBrzinuGore(string arg)
    {
        if (!DrugaVarijanta)
        {
            if (arg == "smanji")
            {
                kolMajmun.size = new Vector2(0.9f, 0.35f);
                korigovanjeBrzine = 1.1590909f;
                smanjen = true;
            }
            else
            {
                kolMajmun.size = new Vector2(1.6f, 0.35f);
                korigovanjeBrzine = 1;
                smanjen = false;
            }
        }
    }

    public void Stopiraj()
    {
        if (!DrugaVarijanta)
        {
            stani = true;
        }
    }

    public void NastaviKretnju()
    {
        if (!DrugaVarijanta)
        {
            stani = false;
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.name.Contains("KolGranicaLevo"))
        {
            smer = 1;

            if(smanjen)
            {
                korigovanjeBrzine = 1.1590909f;
            }

            if (kontrolaMajmuni.StartStopNivo)
            {
                StartCoroutine(Zaustavi());
            }

        }
        else if (collider.gameObject.name.Contains("KolGranicaDesno"))
        {
            smer = -1;

            if(smanjen)
            {
                korigovanjeBrzine = 1.1590909f;
            }
        }
    }


    IEnumerator Zaustavi()
    {
        float rand = Random.Range(0.4f, 1f);
        yield return new WaitForSeconds(rand);
        StartStopSistem();
    }

    void StartStopSistem()
    {
        int rand = Random.Range(0, 100);

        // Random.Range(0, 100) returns 0 to 99, so values 0 to 9 give a 10% chance of a pause.
        if (rand < 10)
        {
            kontrolaMajmuni.zastaniStartStop = true;
            StartCoroutine(NastaviKretanje());
        }
        else
        {
            kontrolaMajmuni.zastaniStartStop = false;
        }
    }


    IEnumerator NastaviKretanje()
    {
        yield return new WaitForSeconds(1.5f);
        kontrolaMajmuni.zastaniStartStop = false;

    }
}
