/*
 * Moves a fired projectile in a straight line at the angle given to KreciSe. On its first trigger
 * contact it stops, re-enables shooting and reports to the kontrolaMajmuni on "GamePlay". A border
 * hit opens screen 1 unless a bomb is active, in which case it goes to PogodjenaGranicaBombom. A
 * monkey hit shrinks the monkey while shrinking is active and otherwise counts as a hit, with a
 * bomb hit also opening screen 1. Both cases ask for the next shot and destroy the projectile.
 */
using UnityEngine;

public class KretanjeBanana : MonoBehaviour

{

    private bool kreni;
    private float ugao;
    private kontrolaEkrana upaliEkran;
    private kontrolaMajmuni glavnaKontrola;

	private float Speed = 10;
	
    // Use this for initialization
    void Start()
    {
        if (GameObject.Find("Ekrani") != null)
        {
            upaliEkran = GameObject.Find("Ekrani").GetComponent<kontrolaEkrana>();
        }

        if (GameObject.Find("GamePlay") != null)
        {
            glavnaKontrola = GameObject.Find("GamePlay").GetComponent<kontrolaMajmuni>();
        }
		
		// This overrides the field's initial 10, so the projectile moves at 8 units per second.
		Speed = 8f;
    }

    public void KreciSe(float arg)
    {

        ugao = arg;
        kreni = true;

    }


    void FixedUpdate()
    {
        if (kreni)
        {
			
			
			
			
			
			
			
            // 0.017453292 converts degrees to radians. Example: ugao 0 moves purely right and 90
            // purely up, while 45 gives each axis about 5.66 units per second. Translate works in
            // the object's own axes.
            transform.Translate(Vector3.right * Speed * Mathf.Cos(ugao * 0.017453292f) * Time.deltaTime);
            transform.Translate(Vector3.up * Speed * Mathf.Sin(ugao * 0.017453292f) * Time.deltaTime);
			
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
		
		
		
        // These lines run on any trigger contact, so touching an object that is neither a border
        // nor a monkey still halts the projectile without destroying it.
        kreni = false;
        kontrolaMajmuni.blokirajPucanje = false;

        if (collider.gameObject.name.Contains("Granica"))
        {
		
            //proveri da li je bomba
			
            if (kontrolaMajmuni.aktivnaBomba == false)
            {
                 PromasenMajmun();
                UpaliEkran(1);
            }
            else
            {
                glavnaKontrola.PogodjenaGranicaBombom();
            }

            glavnaKontrola.ProveriKojiJeSledeciMetak();
            Destroy(gameObject);
        }
        else if (collider.gameObject.name.Contains("MajmunGore") || collider.gameObject.name.Contains("MajmunDole"))
        {



            // The bomb is checked before shrinking, so with both flags set the monkey is hit, not
            // shrunk.
            if (kontrolaMajmuni.aktivnaBomba == true)
            {

                PogodjenMajmun(collider.gameObject.name);
                UpaliEkran(1);

            }
            else if (kontrolaMajmuni.aktivnoSmanjivanje == true)
            {

                SmanjiMajmuna(collider.gameObject.name);
                
            }
            else
            {
                PogodjenMajmun(collider.gameObject.name);
            }

            glavnaKontrola.ProveriKojiJeSledeciMetak();
            Destroy(gameObject);
        }
    }

	private void SmanjiMajmuna(string arg){
		
		glavnaKontrola.SmanjiMajmuna(arg);
		
		
	}
	
    private void PogodjenMajmun(string arg)
    {
        glavnaKontrola.PogodjenMajmun(arg);
    }

    private void PromasenMajmun()
    {
    }

    private void UpaliEkran(int arg)
    {

        upaliEkran.UpaliNoviEkran(arg);

    }
}
