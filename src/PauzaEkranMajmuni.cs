/*
 * Pause screen. Enabling it hides the shake effect, pauses background loop 0, stops sound 7 and
 * raises the shared pauza flag. UgasiPauzu reverses this, bringing back sound 7 and the shake only
 * while a bomb is active, and then switches to screen 3. Clicks work as press-and-release on the
 * same HUD object. When Comunication.Chartboost is set, Back sends SkloniChartboost; otherwise
 * Back resumes the game.
 */
using UnityEngine;

public class PauzaEkranMajmuni : MonoBehaviour
{
    public Camera HudCamera;
    private string rez2dKamera;

    public kontrolaEkrana upaliEkran;
    public kontrolaZvukaMajmuni zvuci;
	
	public GameObject shakeEfekat;
	
	public GameObject Loader;

	
    // Use this for initialization
    void Awake()
    {

    }

    void OnDisable()
    {

    }
	
	void OnEnable(){
		
		shakeEfekat.SetActive(false);
		
		if(zvuci != null)
		{
			zvuci.PuzirajLoop(0);
		}
		
		if(zvuci != null)
		{
			zvuci.ZaustaviZvuk(7);
		}
				
		kontrolaMajmuni.pauza = true ;
	}

	/// <summary>
	/// Reached both from the Back key and from ResumeDugme1.
	/// </summary>
	void UgasiPauzu(){
		
		kontrolaMajmuni.pauza = false ;
		
		//pusti pozadinsku
		if(zvuci != null)
		{
			zvuci.PustiLoop(0);
		}
		
		// Sound 7 and the shake both depend on an active bomb: OnEnable stops them, and only a
		// bomb that is still active brings them back.
		if(kontrolaMajmuni.aktivnaBomba == true){
			
			
			if(zvuci != null)
			{
				zvuci.PustiZvuk(7);
			}
			
		}
		
		
		
		
	
	
		upaliEkran.UpaliEkran(3);
		
		if(kontrolaMajmuni.aktivnaBomba == true){
			
		shakeEfekat.SetActive(true);
		}
		
	}
    void Update()
    {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Comunication.Chartboost)
			{
					
					if(GameObject.Find("Comunication") != null)
					{
						GameObject.Find("Comunication").SendMessage("SkloniChartboost");
					}
					
			}
			else
			{
				UgasiPauzu();
			}
		
		}
		
		
        if (Input.GetMouseButtonDown(0))
        {

            rez2dKamera = RaycastFunct(Input.mousePosition);

            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string rez2dKameraPom = RaycastFunct(Input.mousePosition);

            if (rez2dKamera == rez2dKameraPom)
            {
                KlikNaObjekat(rez2dKameraPom);
            }

            AnimacijaDugmeta(rez2dKamera, 1);
        }

    }

    private void KlikNaObjekat(string imeObjekta)
    {
		
		if(imeObjekta == "ExitDugme")
		{

			if(zvuci != null)
			{
                zvuci.PustiZvuk(1);
			}
			
			this.Loader.SetActive(true);
		}
        else if (imeObjekta == "ResumeDugme1")
        {

            if (zvuci != null)
            {
                zvuci.PustiZvuk(1);
            }
			
			UgasiPauzu();
        }

        // This is a separate if rather than an else-if, but the button names differ, so at most
        // one branch runs per click.
        if (imeObjekta == "RestartDugme")
        {

            if (zvuci != null)
            {
                zvuci.PustiZvuk(1);
            }
            kontrolaMajmuni.restart = true;
            // restart is static and stays set through the scene reload started here.
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    ///PROVERENO I FUNKCIONISE
    private void AnimacijaDugmeta(string arg, int on)
    {

        if (on == 0)
        {
            // pom keeps the pressed name, so the release clears that button's "dugmePritisnuto"
            // flag wherever the pointer ends up.
            pom = arg;

            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
                }
            }

        }
        else
        {
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
                }
            }
        }



    }

    private string pom = string.Empty;


    private string RaycastFunct(Vector3 tach)
    {
        RaycastHit hitInfo;

        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward * 4.71f));

        if (Physics.Raycast(ray, out hitInfo, 30f))
        {





            return hitInfo.transform.name;
        }


        // Empty means the HUD camera ray hit no collider within 30 units; when both press and
        // release miss, the click carries "", which no branch matches.
        return string.Empty;
    }
}
