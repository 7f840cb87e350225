/*
 * Moves the object along a quadratic Bezier arc from where it spawns to a random spot near y =
 * -3.6, then snaps it there. Start picks the target, and Setuj_Bezijera sets the control point and
 * speed. Update then advances the curve each frame until the object is close to the target.
 */
using UnityEngine;

public class PadajPotion : MonoBehaviour
{

    // referencne tacke
    private float BezierTime;
    private float ControllX;
    private float ControllY;
    private float CurveX;
    private float CurveY;
    private float StartX;
    private float StartY;
    private float EndX;
    private float EndY;
    private Vector3 Pocetna;

    //--

    private float zoffset;
    private float zPozicija = -60f;

    private bool skace;

    private Transform tTrans;
    private Vector3 krajnja_pozicija;
    private float normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1f;

    void Start()
    {
        tTrans = transform;
        Pocetna = transform.position;

        // The target x lies in [-1, 1] and y between -3.64 and -3.55, at z = -60.
        krajnja_pozicija = new Vector3(Random.Range(-1f,1f), -3.7f + Random.Range(0.06f, 0.15f), zPozicija);

        Debug.Log("pocinje da skace na "+krajnja_pozicija);
        Setuj_Bezijera();
    }

    void Setuj_Bezijera() // ovde zapocinjemo animaciju 
    {
        BezierTime = 0;
        StartX = tTrans.position.x;
        StartY = tTrans.position.y;

        //POSTAVI KRAJNJU POZICIJU ZA SKOK

        EndX = krajnja_pozicija.x;
        EndY = krajnja_pozicija.y;

        // Dividing by a number between -1.3 and -1.7 places the control point toward the target;
        // e.g. start 0, end 1 and divisor -1.5 give 0.67. For y the difference is added, so a
        // start above the target lifts the control point higher still.
        ControllX = StartX + (StartX - EndX) / Random.Range(-1.3f,-1.7f);
        ControllY = StartY + (StartY - EndY) / 1.5f;


        //NORMALIZACIONI KOEFICIJENT - po policama
        switch (this.transform.name)
        {
            case "Hrana0(Clone)":
                normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.4f;
                break;
            case "Hrana1(Clone)":
                normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.5f;
                break;
            case "Hrana2(Clone)":
                normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.7f;
                break;
            case "Hrana3(Clone)":
                normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 2f;
                break;
                
        }

        skace = true;
    }

    void Update()
    {
        if (skace)
        {
            // BezierTime grows by the name-based factor each second, so the arc takes about
            // 1/factor seconds: 0.5 s for Hrana3 and 1 s for unlisted names.
            BezierTime += normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace * Time.deltaTime;

            CurveX = (1 - BezierTime) * (1 - BezierTime) * StartX + 2 * BezierTime * (1 - BezierTime) * ControllX +
                     BezierTime * BezierTime * EndX;
            CurveY = (1 - BezierTime) * (1 - BezierTime) * StartY + 2 * BezierTime * (1 - BezierTime) * ControllY +
                     BezierTime * BezierTime * EndY;

            tTrans.position = new Vector3(CurveX, CurveY, zPozicija);



            // Stops within 0.15 of the target on both axes, or once y drops below -3.72.
            if ((Mathf.Abs(transform.position.x - krajnja_pozicija.x) < 0.15f && Mathf.Abs(transform.position.y - krajnja_pozicija.y) < 0.15f) || transform.position.y < -3.72f)
            {
                Debug.Log("zavrsio skok");
                skace = false;
                transform.position = krajnja_pozicija;
            }
        }
    }
}
