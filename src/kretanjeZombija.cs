/*
 * Moves one pooled zombie down the screen and handles its taps and its exit at the bottom.
 * Inspector flags pick a movement style. OnEnable sets the starting speed with a per-round bonus
 * from PustajZombije, and FixedUpdate updates speed and tilt, then translates along local y. Turns
 * are requested through promeniSmerLevo or promeniSmerDesno and applied on the next FixedUpdate.
 * glavnaKontrola calls KlikNaZombija on a tap; leaving by a tap or through BlokadaDole deactivates
 * the object, and OnDisable returns it to its start spot.
 */
using UnityEngine;
using System.Collections;

public class kretanjeZombija : MonoBehaviour {
	
	public GameObject fleka1;
	public GameObject fleka2;
	public GameObject fleka3;
	public GameObject fleka4;
	public GameObject fleka5;

    public GameObject Zvezdice;

	//local
	bool promeniSmerLevo;
	bool promeniSmerDesno;
	bool jednomSkren1=true;
	bool jednomSkren2=true;
	bool jednomSkren3=true;
	
	
	//SKRIPTE ZA OVE ZOMBIJE
	public bool cikCakLeviodZida;
	public bool cikCakDesniodZida;
	public bool UbrazavaOdPola;
	public bool MenjajuPravac;
	public bool DuploJaci;
	public bool Propusti;
	public bool ObicniBrzi;
    public bool Novcic;

    //obican 5,16,31,36,44,59,65,70,72,80


    //pomocne za svaki skript
	float ugao;
	public float brzinaZombija;
	float ubrzanje;
	int brojacDuploJaci;
	/// <summary>
	/// flekaPropusti is not reset in OnEnable, so an instance spawns fleka3 only on its first tap
	/// over its whole life.
	/// </summary>
	bool flekaDuploJaci,flekaPropusti=true;
	float pocetnaBrzina;
	
	void Awake(){
		// Keeps the inspector speed so UbrazavaOdPola zombies restart at it on each enable after
		// speeding up.
		pocetnaBrzina=brzinaZombija;
	}
	
	/// <summary>
	/// Reused objects need the one-shot turn flags and round bonus set again here; drugiKrug wins
	/// over treciKrug if both are set. Speeds are negative because movement runs along local y.
	/// </summary>
	void OnEnable(){//zato sto je pool objekat
		jednomSkren1=true;
		jednomSkren2=true;
		jednomSkren3=true;
		
		//podesi ubrzanje
		if(PustajZombije.drugiKrug==true){
			ubrzanje=1.25f;
		}else if(PustajZombije.treciKrug==true){
			ubrzanje=1.5f;
		}else{
			ubrzanje=0;
		}
		
		//podesavam inicijalnu brzinu
		if(cikCakLeviodZida==true){
			SkreniLevo();
		}else if(cikCakDesniodZida==true){
			SkreniDesno();
		}else if(DuploJaci==true){
			brojacDuploJaci=0;
			brzinaZombija=-3f-ubrzanje;
		}else if(UbrazavaOdPola==true){
			brzinaZombija=pocetnaBrzina;
		}else if(ObicniBrzi==true){
			brzinaZombija=-3f-ubrzanje;
		}else if(MenjajuPravac==true){
			brzinaZombija=-3.5f-ubrzanje;
		}
	}
	
	void OnDisable(){
		PodesiNaPocetnoMesto();
	}
	
	void SkreniLevo(){
		promeniSmerLevo=true;
	}
	void SkreniDesno(){
		promeniSmerDesno=true;
	}
	/// <summary>
	/// A tilt of +40 degrees turns the local down direction toward +x, so SkreniDesno moves right
	/// and SkreniLevo, at -40, moves left while still descending.
	/// </summary>
	void FixedUpdate () {
		if(cikCakLeviodZida==true){
			brzinaZombija=-3f-ubrzanje;
			if(promeniSmerLevo==true){
				promeniSmerLevo=false;
				ugao=-40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}else if(promeniSmerDesno==true){
				promeniSmerDesno=false;
				ugao=40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}
		}else if(cikCakDesniodZida==true){
			brzinaZombija=-3.5f-ubrzanje;
			if(promeniSmerLevo==true){
				promeniSmerLevo=false;
				ugao=-40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}else if(promeniSmerDesno==true){
				promeniSmerDesno=false;
				ugao=40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}
		}else if(UbrazavaOdPola==true){
			// Below y 0 the speed becomes -5 minus the bonus and stays that way until the next
			// enable.
			if(transform.position.y<0){
				brzinaZombija=-5f-ubrzanje;
			}
		}else if(Propusti==true){
			brzinaZombija=-3f-ubrzanje;
		}else if(MenjajuPravac==true){
			// Three bands of y each act once per enable: between 4.65 and 2 it turns left at 3.5,
			// between 2 and -2 it turns right at 5, below -2 it turns left at 3.5. In round two
			// the middle speed is -5 - 1.25 = -6.25. Exactly 2 or -2 matches no band for that
			// step.
			if(transform.position.y<4.65f && transform.position.y>2f){
				if(jednomSkren1==true){
					jednomSkren1=false;
					brzinaZombija=-3.5f-ubrzanje;
					SkreniLevo();
				}
			}else if(transform.position.y<2f && transform.position.y>-2f){
				if(jednomSkren2==true){
					jednomSkren2=false;
					brzinaZombija=-5f-ubrzanje;
					SkreniDesno();
				}
			}else if(transform.position.y<-2f){
				if(jednomSkren3==true){
					jednomSkren3=false;
					brzinaZombija=-3.5f-ubrzanje;
					SkreniLevo();
				}
			}
			
			if(promeniSmerLevo==true){
				promeniSmerLevo=false;
				ugao=-40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}else if(promeniSmerDesno==true){
				promeniSmerDesno=false;
				ugao=40;
				transform.eulerAngles=new Vector3(0,0,ugao);
			}
		}
		//moving
		if(glavnaKontrola.upaljenaPauza==false){
			// Translate defaults to local space, so the z tilt sets the path direction.
			transform.Translate(0,brzinaZombija*Time.deltaTime,0);
		}
	}
	
	/// <summary>
	/// Side walls send the mover the other way. Propusti and Novcic zombies reaching BlokadaDole do
	/// not count a miss.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="LevoKolajder"){
			SkreniDesno();
		}else if(col.gameObject.name=="DesnoKolajder"){
			SkreniLevo();
		}else if(col.gameObject.name=="BlokadaDole"){
            if(Propusti==false && Novcic==false){
			    GameObject.Find("GlavnaKontrola").SendMessage("PodesiBrojPromasaja");
			    if (SystemInfo.supportsVibration){
				    Handheld.Vibrate ();
			    }
            }
			gameObject.SetActive(false);
		}
	}
	
	void PodesiNaPocetnoMesto(){
		gameObject.transform.position=new Vector3(0,6,-5);//stavljanje zombija na to pocetno mesto
		gameObject.transform.rotation=Quaternion.Euler(0,0,0);
	}
	
	/// <summary>
	/// arg is the tapped object's name and picks the splat prefab; Novcic zombies spawn Zvezdice
	/// instead of a splat.
	/// </summary>
	public void KlikNaZombija(string arg){
		if(DuploJaci==true){
			// Takes two taps: the first slows it to -1 for 0.3 s and counts, and the second allows
			// the fleka5 splat and removes it.
			if(brojacDuploJaci==1){
				flekaDuploJaci=true;
				
				brojacDuploJaci=0;
				StartCoroutine("ZakasniMalo");
			}else{
				flekaDuploJaci=false;
				brojacDuploJaci++;
				brzinaZombija=-1f;
				StartCoroutine("PovecajBrzinu");
			}
		}else if(Propusti == true){
			brzinaZombija=0;
			// Hides the first two children; the one not named Senka also has its Animation
			// disabled, whichever of the two indices it holds.
			if(gameObject.transform.GetChild(0).name!="Senka"){
				gameObject.transform.GetChild(0).GetComponent<Animation>().enabled = false;
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
				gameObject.transform.GetChild(1).gameObject.SetActive(false);
			}else{
				gameObject.transform.GetChild(1).GetComponent<Animation>().enabled = false;
				gameObject.transform.GetChild(1).gameObject.SetActive(false);
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(SystemInfo.supportsVibration){
				Handheld.Vibrate ();
			}
		}else{
			StartCoroutine("ZakasniMalo");
		}

        if(Novcic==false){
		    if(arg.Contains("ZombiObican")){
			    GameObject tempFleka=(GameObject)Instantiate(fleka1);
			    tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		    }else if(arg.Contains("ZombiCikCak")){
			    GameObject tempFleka=(GameObject)Instantiate(fleka2);
			    tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		    }else if(arg.Contains("ZombiPropus") && flekaPropusti==true){
			    flekaPropusti=false;
			    GameObject tempFleka=(GameObject)Instantiate(fleka3);
			    tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		    }else if(arg.Contains("ZombiUbrzav")){
			    GameObject tempFleka=(GameObject)Instantiate(fleka4);
			    tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		    }else if(arg.Contains("ZombiDuploJ")&& flekaDuploJaci==true){
			    GameObject tempFleka=(GameObject)Instantiate(fleka5);
			    tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		    }
        }else{
            GameObject tempFleka=(GameObject)Instantiate(Zvezdice);
            tempFleka.transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z);
        }
	}
	
	IEnumerator PovecajBrzinu(){
		yield return new WaitForSeconds(0.30f);
		brzinaZombija=-3f-ubrzanje;
	}
	
	IEnumerator ZakasniMalo(){
		yield return new WaitForSeconds(0.05f);
		gameObject.SetActive(false);
		PodesiNaPocetnoMesto();
	}
}
