/*
 * Revive prompt for the monkey game. Enabling it hides the shake, pauses background loop 0, stops
 * sound 7 and sets pauza. NoDugme or Back ends the game through ekrani.KrajIgreMajmuni, and
 * YesDugme plays the click sound and sends PustiVideoReklame to "Comunication". When
 * Comunication.Chartboost is set, Back sends SkloniChartboost instead. A click needs press and
 * release on the same object.
 */
using UnityEngine;

public class ReviveEkranMajmuni : MonoBehaviour
{
    public Camera HudCamera;
    private string rez2dKamera;
	
	
	public kontrolaEkrana ekrani;
    public kontrolaZvukaMajmuni pustiZvuk;
	
	public GameObject shakeEfekat;

	void OnEnable(){
		
		shakeEfekat.SetActive(false);
		
		if(pustiZvuk != null)
		{
			pustiZvuk.PuzirajLoop(0);
		}
		
		//na svakoj smrti ugasi i ovaj zvuk
		if(pustiZvuk != null)
		{
			pustiZvuk.ZaustaviZvuk(7);
		}
		
		
		kontrolaMajmuni.pauza = true ;
		// Cleared on every enable, so a release that arrives before a new press compares against
		// "" rather than a name left from an earlier showing.
		rez2dKamera = string.Empty;
	}



	void OnDisable(){
	}

	// Update is called once per frame
	void Update()
    {

		//Back button
		if(Input.GetKeyUp(KeyCode.Escape))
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
				ekrani.KrajIgreMajmuni();

			}
		}
		


        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);

            // Only names containing "Dugme" are animated, but any matching press-release pair
            // still reaches KlikNa2DObjekat, where only NoDugme and YesDugme act.
            if (rez2dKamera.Contains("Dugme"))
            {
                AnimacijaDugmeta(rez2dKamera, 0);
            }


        }
        if (Input.GetMouseButtonUp(0))
        {
            string rez2dKameraPom = RaycastFunct2DCamera(Input.mousePosition);

            if (rez2dKamera.Contains("Dugme"))
            {
                AnimacijaDugmeta(rez2dKamera, 1);
            }


            // This runs after the animation reset; a press and release that both miss give "",
            // which matches no button.
            if (rez2dKamera == rez2dKameraPom)
            {
                KlikNa2DObjekat(rez2dKameraPom);
            }
        }
    }


    private void KlikNa2DObjekat(string imeObjekta)
    {
        if (imeObjekta == "NoDugme")
        {

            if (pustiZvuk != null)
            {
                pustiZvuk.PustiZvuk(1);
            }

            ekrani.KrajIgreMajmuni();
        }
        else if (imeObjekta == "YesDugme")
        {//pusti video reklamu
			
            if (pustiZvuk != null)
            {
                pustiZvuk.PustiZvuk(1);
            }


            if (GameObject.Find("Comunication") != null)
            {
                GameObject.Find("Comunication").SendMessage("PustiVideoReklame");
            }

        }
    }

    private void AnimacijaDugmeta(string arg, int on)
    {

        if (on == 0)
        {
            // pom holds the pressed name, so the release resets that object even if the pointer
            // has left it.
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

    private string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hitInfo;
        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward * 4.71f));
        if (Physics.Raycast(ray, out hitInfo, 30f))
        {
            return hitInfo.transform.name;
        }
        return string.Empty;
    }
}
