/*
 * Drives a wheel of color buttons placed on an arc, which can be dragged, flung or tapped.
 * Setuj_Vrednosti must run first: it shows one more button than there are colors, lays the buttons
 * out and turns the wheel until indeksiBoja[4] equals the selected index. Update then rotates
 * objekat_koji_se_rotira while dragging, lets it coast after release, or steps it toward a tapped
 * button. Meanwhile CheckAndSetElements moves the button at one end of the arc to the other end,
 * and PromeniBoje keeps indeksiBoja in step. Once the wheel stops, NormalizujKrug snaps the top
 * button into place and ObojiElement reports indeksiBoja[4].
 */
using UnityEngine;
using System.Collections.Generic;

public class SliderClickerRotational : MonoBehaviour
{
    public Transform objekat_koji_se_rotira;
    public Transform parent_od_dugmica;
    public Transform pozadina_za_kliktanje;
    private bool pustena_animacija_dugmeta;
    private Transform transform_koji_se_animira;

    /// <summary>
    /// Set when the release lands on a button, so Update steps the wheel toward that button instead
    /// of coasting.
    /// </summary>
    private bool klik;
    private bool prosao_kroz_petlju;
    
    private float razlika_po_x;
    private float razlika_po_y;
    private float brzina_kretanja;

    /// <summary>
    /// bool_prst_dole is set while the pointer is held, and bool_prst_gore after release until the
    /// wheel stops. potencijalni_klik stays set until the pointer moves more than granica_za_klik
    /// on either axis.
    /// </summary>
    private bool bool_prst_dole;
    private bool bool_prst_gore;
    private bool potencijalni_klik;

    private Vector3 pocetna_pozicija_misa;
    private Vector3 trenutna_pozicija_misa;

    /// <summary>
    /// Child indices of the buttons at the left and right ends of the arc; CheckAndSetElements
    /// moves them, wrapping within 0..brojElemenataGlobal.
    /// </summary>
    private int indeksChildaLevo;
    private int indeksChildaDesno;

    private int brojElemenataGlobal;
    private Vector3 temp_pozicija_misa;
    private Vector3 granica_pozicije;

    /// <summary>
    /// Coasting decay: above granicna_vrednost_za_smanjenje_brzine degrees per frame the speed
    /// loses 2% per frame and below it 7%. Under granicna_brzina_za_snep the wheel snaps.
    /// </summary>
    private float koeficijent_smanjenja_brzine = 0.02f;
    private float granicna_vrednost_za_smanjenje_brzine = 4f;

    private float koeficijent_smanjenja_brzine_2 = 0.07f;
    private float granicna_brzina_za_snep = 0.5f;

    /// <summary>
    /// Child index of the tapped button, or -1 when there is none.
    /// </summary>
    private int indeksKliknutogDugmeta = -1;

    /// <summary>
    /// startRotation is the pointer's angle in degrees about centerPoint at the last frame.
    /// razlikaUglova is the last change in that angle, and CheckAndSetElements uses its sign as the
    /// direction.
    /// </summary>
    private float startRotation;
    private float razlikaUglova;

    private float granica_za_klik =.3f;

    public float granica_;

    /// <summary>
    /// A window 3.25 degrees to each side of the current snapped rotation, plus the 6.5 degree
    /// rotations that shift it. CheckAndSetElements recycles a button each time the rotation leaves
    /// the window by a whole step.
    /// </summary>
    private Quaternion temp_granica_donja = new Quaternion();
    private Quaternion temp_granica_gornja = new Quaternion();
    private Quaternion koeficijent_donja = new Quaternion();
    private Quaternion koeficijent_gornja = new Quaternion();

    /// <summary>
    /// Angle in degrees between neighboring buttons; PoredjajDugmicePocetak and the turns in
    /// Setuj_Vrednosti use the same 6.5.
    /// </summary>
    private float angleCheck=6.5f;

    private int brojacPrebacivanja;

    public float tempRotation = .5f;

    /// <summary>
    /// Pivot for the drag angle; radToDegrees converts the Atan2 result from radians to degrees.
    /// </summary>
    private Vector3 centerPoint = new Vector3(0, -9.45f, 0);
    private float radToDegrees = 57.2958f;

	
    /// <summary>
    /// Color index shown by each slot, from the left end to the right end. Entry 4 is the one
    /// reported as chosen. Setuj_Vrednosti makes the first and last entries equal, and PromeniBoje
    /// keeps them so.
    /// </summary>
    private List<int> indeksiBoja = new List<int>();

    public Transform InterfejsSkripta;

    private void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    /// <summary>
    /// Starts stepping toward a tapped button. A button left of world x 0 gives -1 degree per
    /// frame, otherwise +1. razlikaUglova takes the same sign so that CheckAndSetElements recycles
    /// buttons in the matching direction.
    /// </summary>
    private void Kliknuto_Dugme(int indeks_dugmeta,Vector3 pozicijaDugmeta)
    {
        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
        if (pozicijaDugmeta.x < 0)
        {
            brzina_kretanja = -1;
            razlikaUglova = -1;
        }
        else
        {
            brzina_kretanja = +1;
            razlikaUglova = 1;
        }

        bool_prst_gore = true;
    }
    private void Start()
    {
    }
    public void Setuj_Granice(float _desno_kraj, float  _levo_kraj)
    {
        objekat_koji_se_rotira.localRotation = Quaternion.Euler(Vector3.zero);
    }
    /// <summary>
    /// Children 0..Length get the colors, and the extra last child repeats nizBoja[0]; with five
    /// colors and a SpriteRenderer on every button, indeksiBoja becomes [0,1,2,3,4,0]. The parent
    /// needs at least Length+1 children, and indeksiBoja needs at least five entries for index 4.
    /// The wheel is then laid out, reset to zero rotation and turned in 6.5 degree steps until
    /// indeksiBoja[4] equals selectedColorIndex.
    /// </summary>
    public void Setuj_Vrednosti(Color[] nizBoja,int selectedColorIndex)
    {
        int brojac =nizBoja.Length;
		
        indeksiBoja.Clear();
        
        for (int i = 0; i <brojac+1 ; i++)
        {
            parent_od_dugmica.GetChild(i).gameObject.SetActive(true);

            // A child without a SpriteRenderer is still shown but adds no entry to indeksiBoja.
            if (parent_od_dugmica.GetChild(i).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>() != null)
            {
                if (i != brojac)
                {
                    parent_od_dugmica.GetChild(i).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = nizBoja[i];
                    indeksiBoja.Add(i);

                }
                else
                {
                    parent_od_dugmica.GetChild(i).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = nizBoja[0];
                    indeksiBoja.Add(0);
                }
            }
            
        }

        // Children past the last color are hidden, and VratiIndeksNajviseg skips them.
        for (int i = brojac+1; i < parent_od_dugmica.childCount; i++ )
        {
            parent_od_dugmica.GetChild(i).gameObject.SetActive(false);
        }
		
        ResetujSveDugmiceNaPocetniPolozaj();
        PoredjajDugmicePocetak();

        // The left end is child 0 and the right end is child brojac, matching the layout where
        // lower child indices sit further left.
        indeksChildaLevo = 0;
        indeksChildaDesno = brojac;

        brojElemenataGlobal = brojac;

        objekat_koji_se_rotira.localRotation = Quaternion.Euler(Vector3.zero);
        temp_granica_donja = Quaternion.Euler(new Vector3(0, 0, -3.25f));
        temp_granica_gornja = Quaternion.Euler(new Vector3(0, 0, 3.25f));
        koeficijent_donja = Quaternion.Euler(new Vector3(0, 0, -6.5f));
        koeficijent_gornja = Quaternion.Euler(new Vector3(0, 0, 6.5f));

        // Example with five colors and selectedColorIndex 2: entry 4 is 4, which is larger, so
        // each pass turns by -6.5. A pass that recycles one button takes indeksiBoja from
        // [0,1,2,3,4,0] to [4,0,1,2,3,4], and the next to [3,4,0,1,2,3], whose entry 4 is 2.
        if(indeksiBoja[4]!=selectedColorIndex)
        {
            while(indeksiBoja[4]!=selectedColorIndex)
            {
            
                
                if(indeksiBoja[4]>selectedColorIndex)
                {
                    objekat_koji_se_rotira.Rotate(0, 0, -6.5f);
                    CheckAndSetElements(1);
                }
                else
                {
                    objekat_koji_se_rotira.Rotate(0, 0, 6.5f);
                    CheckAndSetElements(-1);
                    
                   
                }
			}
            // Plays the animation on the child whose index equals selectedColorIndex.
            parent_od_dugmica.transform.GetChild(selectedColorIndex).transform.GetComponent<Animation>().Play(); 
        }
		else
		{
		    parent_od_dugmica.transform.GetChild(selectedColorIndex).transform.GetComponent<Animation>().Play(); 
		}
    }
    /// <summary>
    /// Stops every button's animation and restores its first child to scale 1 and zero local
    /// position, undoing what an animation left behind; called on each press and during setup.
    /// </summary>
    private void ResetujSveDugmiceNaPocetniPolozaj()
    {
        for (int y = 0; y < parent_od_dugmica.transform.childCount; y++)
        {
            parent_od_dugmica.transform.GetChild(y).GetComponent<Animation>().Stop();
            parent_od_dugmica.transform.GetChild(y).GetChild(0).localScale = new Vector3(1f, 1f, 1f);
            parent_od_dugmica.transform.GetChild(y).GetChild(0).localPosition = new Vector3(0f, 0f, 0f);
        }
    }
    void Update()
    {
        // A press on a button, or on pozadina_za_kliktanje, starts tracking from the pointer's
        // world point and its angle about centerPoint. The extra pass at i == childCount is the
        // one that checks the background.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                for (int i = 0; i < parent_od_dugmica.childCount+1; i++)
                {
                    if(i<parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            potencijalni_klik = true;
                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
                            startRotation=((radToDegrees * Mathf.Atan2(pocetna_pozicija_misa.y - centerPoint.y, pocetna_pozicija_misa.x - centerPoint.x)));
                            razlika_po_x = 0;
                            razlika_po_y = 0;
                            ResetujSveDugmiceNaPocetniPolozaj();
                        }
                    }
                    else
                    {
                        if (hit.transform == pozadina_za_kliktanje)
                        {
                            // A press on the background while bool_prst_gore is still set grabs
                            // the moving wheel without counting as a possible tap.
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                                
                            }
                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
                            startRotation = ((radToDegrees * Mathf.Atan2(pocetna_pozicija_misa.y - centerPoint.y, pocetna_pozicija_misa.x - centerPoint.x)));
                            razlika_po_x = 0;
                            razlika_po_y = 0;
                            ResetujSveDugmiceNaPocetniPolozaj();
                        }
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }

            // Release clears the previous tap state before checking for a new tap.
            prosao_kroz_petlju = false;
            klik = false;
            indeksKliknutogDugmeta = -1;

            // Only a press that stayed within granica_za_klik counts as a tap. If it is not
            // released over a button, bool_prst_gore stays set and the wheel coasts at its last
            // speed.
            if (bool_prst_dole && potencijalni_klik)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
                    for (int i = 0; i < parent_od_dugmica.childCount; i++)
                    {
                        if (i < parent_od_dugmica.childCount)
                        {
                            if (hit.transform == parent_od_dugmica.GetChild(i))
                            {
                                // Kliknuto_Dugme sets bool_prst_gore again, so the stepping branch
                                // runs from the next frame.
                                bool_prst_gore = false;
                                klik = true;
                                indeksKliknutogDugmeta = i;
                                Kliknuto_Dugme(i,parent_od_dugmica.GetChild(i).transform.position);
                            }
                        }
                        
                    }
                }
            }
            else if(bool_prst_dole)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;
            }
        }
        else if (bool_prst_dole)
        {
            trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
            razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

            
            
            // Leaving the box on either axis turns the press into a drag until the next press;
            // until then the wheel does not move.
            if(potencijalni_klik)
            {
                if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                {
                    potencijalni_klik = false;
                }
            }

            if (!potencijalni_klik)
            {
                // The wheel turns by the pointer's angle change since the last frame. A change
                // from 30 to 32 degrees turns it by 2 and stores 200 * Time.deltaTime as the fling
                // speed.
                float newAngle = ((radToDegrees * Mathf.Atan2(trenutna_pozicija_misa.y - centerPoint.y, trenutna_pozicija_misa.x - centerPoint.x)));

                razlikaUglova = newAngle - startRotation;
                brzina_kretanja = 100 * razlikaUglova * Time.deltaTime;
                objekat_koji_se_rotira.Rotate(0, 0, razlikaUglova);
                
               
                
                startRotation = newAngle;
            }

            // The sign is reversed for CheckAndSetElements, so a counterclockwise turn (positive
            // razlikaUglova) gives a negative direction.
            CheckAndSetElements(-razlikaUglova);
        }
        else if (bool_prst_gore && !klik)
        {
            // Example: a speed of 10 becomes 9.8 on the next frame; once the speed is within 4,
            // the 7% rate applies.
            if (brzina_kretanja > granicna_vrednost_za_smanjenje_brzine || brzina_kretanja < -granicna_vrednost_za_smanjenje_brzine)
            {
                brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, koeficijent_smanjenja_brzine);
            }
            else
            {
                brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, koeficijent_smanjenja_brzine_2);
            }
            objekat_koji_se_rotira.Rotate(0, 0, brzina_kretanja);
            
            CheckAndSetElements(-razlikaUglova);
            
            // prosao_kroz_petlju limits the snap to once per release, and clearing bool_prst_gore
            // ends the coast.
            if (Mathf.Abs(brzina_kretanja) < granicna_brzina_za_snep && !prosao_kroz_petlju)
            {
                NormalizujKrug();
                prosao_kroz_petlju = true;
                bool_prst_gore = false;
            }
        }
        else if (bool_prst_gore && klik)
        {
            // Turns one degree per frame until the tapped button is the highest active one, then
            // snaps.
            objekat_koji_se_rotira.Rotate(0, 0, brzina_kretanja);
            CheckAndSetElements(-razlikaUglova);
            if(VratiIndeksNajviseg()==indeksKliknutogDugmeta)
            {
                bool_prst_gore = false;
                NormalizujKrug();
            }

        }
    }
    /// <summary>
    /// Returns the active child with the highest world y, or -1 when no active child lies above y
    /// -100.
    /// </summary>
    private int VratiIndeksNajviseg()
    {
        float najviseY = -100f;
        int indeks = -1;
        for (int i = 0; i < parent_od_dugmica.childCount; i++)
        {
            if (parent_od_dugmica.GetChild(i).gameObject.activeInHierarchy)
            {
                if (parent_od_dugmica.GetChild(i).transform.position.y > najviseY)
                {
                    najviseY = parent_od_dugmica.GetChild(i).transform.position.y;
                    indeks = i;
                }
            }
        }
        return indeks;
    }
    /// <summary>
    /// Rotates parent_od_dugmica by minus the top button's own local z angle, which puts that
    /// button straight up, then reports the color and plays its animation; VratiIndeksNajviseg must
    /// find a child here.
    /// </summary>
    private void NormalizujKrug()
    {
        int indeks = VratiIndeksNajviseg();
        parent_od_dugmica.transform.localRotation = Quaternion.Euler(0, 0, -parent_od_dugmica.transform.GetChild(indeks).transform.localRotation.eulerAngles.z);

        ObojiElement();
               
        parent_od_dugmica.transform.GetChild(indeks).transform.GetComponent<Animation>().Play();

    }
    /// <summary>
    /// Passes indeksiBoja[4] to the first of the three interface components found on
    /// InterfejsSkripta; if none is found, nothing is reported.
    /// </summary>
    private void ObojiElement()
    {
        if (InterfejsSkripta.GetComponent<CharacterDressUpInterface>() != null)
        {
            InterfejsSkripta.GetComponent<CharacterDressUpInterface>().ColorStuff(indeksiBoja[4]);

        }else if (InterfejsSkripta.GetComponent<LivingRoomDecorInterface>() != null)
        {
            InterfejsSkripta.GetComponent<LivingRoomDecorInterface>().ColorStuff(indeksiBoja[4]);
        }else   if (InterfejsSkripta.GetComponent<BathroomDecorInterface>() != null)
        {
            InterfejsSkripta.GetComponent<BathroomDecorInterface>().ColorStuff(indeksiBoja[4]);

        }
    }
    private void StampajListuBoja()
    {
        string str = string.Empty;
        for (int i = 0; i < indeksiBoja.Count; i++)
        {
            str = str + " " + indeksiBoja[i].ToString();
        }
    }
    /// <summary>
    /// Places every child on a circle of radius r, with child k at (4 - k) * 6.5 + 90 degrees.
    /// Child 4 is therefore straight up, child 0 is 26 degrees to its left, and higher indices
    /// continue to the right. Each child's local z is set to its angle minus 90, its offset from
    /// the top.
    /// </summary>
    private void PoredjajDugmicePocetak()
    {
        float r = 6.8744f;
        float teta=6.5f;

        float yCord = r;
        float xCord = 0;

        float konstanta_konverzije_radijana = Mathf.Deg2Rad;
        float konstanta_konverzije_stepena = Mathf.Rad2Deg;
        
        Vector3[] pozicije_u_orderu = new Vector3[parent_od_dugmica.childCount];
        float[] uglovi_u_orderu = new float[parent_od_dugmica.childCount];

        int brojac_niza=0;
        for (int i = 4; i>4-parent_od_dugmica.childCount; i--)
        {
            float temp_ugao=(((i * teta)+90) * konstanta_konverzije_radijana);

            xCord = r * Mathf.Cos(temp_ugao);
            yCord = r * Mathf.Sin(temp_ugao);
            pozicije_u_orderu[brojac_niza] = new Vector3(xCord, yCord, 0);
            uglovi_u_orderu[brojac_niza] =temp_ugao;
            brojac_niza++;
        }

        for (int i = 0; i < parent_od_dugmica.childCount; i++)
        {
            parent_od_dugmica.GetChild(i).localPosition = pozicije_u_orderu[i];
            parent_od_dugmica.GetChild(i).localRotation = Quaternion.Euler(new Vector3(0, 0, ((uglovi_u_orderu[i] * konstanta_konverzije_stepena - 90))));
        }
    }
  
    /// <summary>
    /// Only the sign of smerkretanja is used. Quaternion.Angle is unsigned, so the loop counts
    /// whole 6.5 degree steps past the bound: an angle of 14 leaves brojac1 at 3 after the loop and
    /// 2 after the decrement, so two buttons are recycled.
    /// </summary>
    private void CheckAndSetElements(float smerkretanja)
    {
        if (smerkretanja > 0)
        {
            // Positive direction: each step shifts the window by -6.5 and moves the right-end
            // button to one step beyond the left end, recomputing its position on radius r from
            // its new z angle.
            if (Quaternion.Angle(parent_od_dugmica.localRotation, temp_granica_gornja) >= angleCheck)
            {
                int brojac1 = 1;
                while (Quaternion.Angle(parent_od_dugmica.localRotation, temp_granica_gornja) >= brojac1 * angleCheck)
                {
                    brojac1++;
                }
                brojac1--;
                for (int i = 0; i < brojac1; i++)
                {
                    temp_granica_donja *= koeficijent_donja;
                    temp_granica_gornja *= koeficijent_donja;

                   
                        Quaternion _tempQuaternion = parent_od_dugmica.GetChild(indeksChildaLevo).transform.localRotation;
                        Quaternion _koef = Quaternion.Euler(0, 0, 6.5f);
                        parent_od_dugmica.GetChild(indeksChildaDesno).transform.localRotation = _tempQuaternion * _koef;

                        float r = 6.8744f;
                        float yCord = r;
                        float xCord = 0;
                        float konstanta_konverzije_radijana = Mathf.Deg2Rad;
                        float temp_ugao = (parent_od_dugmica.GetChild(indeksChildaDesno).transform.localRotation.eulerAngles.z + 90) * konstanta_konverzije_radijana;
                        xCord = r * Mathf.Cos(temp_ugao);
                        yCord = r * Mathf.Sin(temp_ugao);
                        parent_od_dugmica.GetChild(indeksChildaDesno).transform.localPosition = new Vector3(xCord, yCord, 0);
                        
                        
                        // The moved button becomes the new left end, and the right end moves down
                        // one index, wrapping from -1 to brojElemenataGlobal.
                        indeksChildaLevo = indeksChildaDesno;
                        indeksChildaDesno--;
                        if (indeksChildaDesno < 0)
                        {
                            indeksChildaDesno = brojElemenataGlobal;
                        }


                        brojacPrebacivanja--;

                        PromeniBoje(0);
                    
                    
                }
            }
        }
        else if (smerkretanja < 0 )
        {
            // The negative direction mirrors this: the left-end button goes one step past the
            // right end, and the left-end index moves up, wrapping past brojElemenataGlobal to 0.
            if (Quaternion.Angle(parent_od_dugmica.localRotation, temp_granica_donja) >= angleCheck)
            {
                int brojac1 = 1;
                while (Quaternion.Angle(parent_od_dugmica.localRotation, temp_granica_donja) >= brojac1 * angleCheck)
                {
                    brojac1++;
                }
                brojac1--;
                for (int i = 0; i < brojac1; i++)
                {
                    temp_granica_donja *= koeficijent_gornja;
                    temp_granica_gornja *= koeficijent_gornja;

                    
                        Quaternion _tempQuaternion = parent_od_dugmica.GetChild(indeksChildaDesno).transform.localRotation;
                        Quaternion _koef = Quaternion.Euler(0, 0, -6.5f);
                        parent_od_dugmica.GetChild(indeksChildaLevo).transform.localRotation = _tempQuaternion * _koef;

                        float r = 6.8744f;
                        float yCord = r;
                        float xCord = 0;
                        float konstanta_konverzije_radijana = Mathf.Deg2Rad;
                        float temp_ugao = (parent_od_dugmica.GetChild(indeksChildaLevo).transform.localRotation.eulerAngles.z + 90) * konstanta_konverzije_radijana;
                        xCord = r * Mathf.Cos(temp_ugao);
                        yCord = r * Mathf.Sin(temp_ugao);
                        parent_od_dugmica.GetChild(indeksChildaLevo).transform.localPosition = new Vector3(xCord, yCord, 0);

                        indeksChildaDesno = indeksChildaLevo;
                        indeksChildaLevo++;
                        if (indeksChildaLevo > brojElemenataGlobal)
                        {
                            indeksChildaLevo = 0;
                        }
                        brojacPrebacivanja++;
                        PromeniBoje(1);
                    

                }
            }
        }
    }
    /// <summary>
    /// With 0, the new left end copies the right end's color, and the list drops its last entry and
    /// puts the new last entry in front, so [0,1,2,3,4,0] becomes [4,0,1,2,3,4]. With 1, the new
    /// right end copies the left end's color and the list turns the other way, so [0,1,2,3,4,0]
    /// becomes [1,2,3,4,0,1]. Both keep the first and last entries equal.
    /// </summary>
    private void PromeniBoje(int desnoIliLevo)
    {
        Transform temp_transform1 = parent_od_dugmica.GetChild(indeksChildaLevo).GetChild(0).GetChild(0);
        Transform temp_transform2 = parent_od_dugmica.GetChild(indeksChildaDesno).GetChild(0).GetChild(0);
        if (desnoIliLevo == 0)
        {
            temp_transform1.GetComponent<SpriteRenderer>().color = temp_transform2.GetComponent<SpriteRenderer>().color;



            indeksiBoja.RemoveAt(indeksiBoja.Count - 1);
            indeksiBoja.Insert(0, indeksiBoja[indeksiBoja.Count - 1]);

        }
        else
        {
            temp_transform2.GetComponent<SpriteRenderer>().color = temp_transform1.GetComponent<SpriteRenderer>().color;

            indeksiBoja.RemoveAt(0);
            indeksiBoja.Add(indeksiBoja[0]);
        }
    }
}
