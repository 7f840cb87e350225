/*
 * Runs the potion shop screen. Taps are raycast from HudCamera and matched by the hit object's
 * name; a press and release on the same name count as a click, and a click on "HranaN" buys item
 * N. A purchase checks coins with CoinsController, drops a copy of the item's prefab under
 * holderZaKupljenuHranu and adds one to kolicinaNamirnicaPotions. Counts are loaded from
 * PlayerPrefsX on enable and saved back on disable.
 */
using UnityEngine;

public class FoodShopFullScreenInterface : MonoBehaviour
{
	public Transform ControlFlow;
	public Transform holderZaKupljenuHranu;
	/// <summary>
	/// Price per item index 0 to 3; the index also picks from hraneKojePadaju, hraneZaPozicije and
	/// ceneProizvoda, so those arrays must line up.
	/// </summary>
	private int[] ceneHranePotions = new int[]{100,200,400,3000};
	private int[] kolicinaNamirnicaPotions = new int [4];
	public Camera HudCamera;
	private string rez2dKamera;
	public Transform[] hraneZaPozicije;
	public GameObject[] hraneKojePadaju;
	public Transform ControlCoins;
	
	/// <summary>
	/// Static flag set true just before this screen hands over to the coins shop or to the
	/// not-enough-coins dialog.
	/// </summary>
	public static bool shopIzFrizidera = false;
	
	public GameObject notCoinsDijalog;
	public TextMesh[] ceneProizvoda;
	private Transform prosli;
	private int pomCount;
	
	void Start()
	{
		Debug.Log("Ubaci ostatak interfejsa sa cenama");
		// Fills the price labels once from the price table, so ceneProizvoda needs at least four
		// entries.
		for(int i=0;i<ceneHranePotions.Length;i++)
		{
			ceneProizvoda[i].text=ceneHranePotions[i].ToString();
		}
	}
	private string pom=string.Empty;
	
	private void OnEnable()
	{
		SoundController.sc.PlaySound(7);
		// Reads the stored counts with default 0 and length 4, replacing the array held so far.
		kolicinaNamirnicaPotions = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
	}
	
	private void OnDisable()
	{
		PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", kolicinaNamirnicaPotions);
	}
	
	private void KupioHranu(int kojaHrana)
	{
		kolicinaNamirnicaPotions[kojaHrana] ++;
	}
	
	#region Update
	void Update()
	{
		//Exit
		if(Input.GetKeyUp(KeyCode.Escape) && !ConstSet.dialogActive)
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			Exit();
		}
	
	#region HudRay
		if(Input.GetMouseButtonDown(0))
		{
			rez2dKamera=RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera,0);
		}		
		else if(Input.GetMouseButtonUp(0))
		{
			string temp= RaycastFunct2DCamera(Input.mousePosition);
			// A click needs the release to hit the same name as the press; a miss on both gives
			// two empty strings, which match but fall through every branch in KlikNa2DObjekat.
			if(rez2dKamera==temp)
			{
				KlikNa2DObjekat(temp);
			}
			AnimacijaDugmeta(rez2dKamera,1);
		}
	#endregion
	}
	#endregion

	#region PrivatniMetodi
	
		private void KlikNa2DObjekat(string imeObjekta)
		{
			if(imeObjekta=="ExitButton")
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				Exit();
			}
			else if(imeObjekta.Contains("Hrana"))
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				// Takes the digits after the five letters of "Hrana", so "Hrana2" buys item 2.
				int kojaHrana = int.Parse(imeObjekta.Substring(5));
				KupiHranu(kojaHrana);
			}
			else if(imeObjekta=="CoinsHolderButton")
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_close);
				shopIzFrizidera = true;
				ControlFlow.GetComponent<ControlFlow>().FullScreenCoinsShop();
			}
		}

		private void Exit()
		{
			ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
		}
		private void KupiHranu(int kojaHrana)
		{
			// For item 1 the price is 200; with fewer coins the purchase branch is skipped and the
			// error sound and dialog follow.
			if(ControlCoins.GetComponent<CoinsController>().CheckIsEnoughCoins(ceneHranePotions[kojaHrana]))
			{
				if(kojaHrana==0)
				{
					if(GameObject.Find("Comunication")!=null)
					GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Kupio Energy Potion");
				}
				else if(kojaHrana==1)
				{
					if(GameObject.Find("Comunication")!=null)
					GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Kupio Hungry Potion");
				}
				else if(kojaHrana==2)
				{
					if(GameObject.Find("Comunication")!=null)
					GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Kupio Max Potion");
				}
				else if(kojaHrana==3)
				{
					if(GameObject.Find("Comunication")!=null)
					GameObject.Find("Comunication").SendMessage("LogujFlurryDogadjaj", "Kupio Size Potion");
				}
				
				SoundController.sc.StopSounds();
				SoundController.sc.PlaySound(SoundIndex.zvuk_coinsSpent);
				InstancirajHranu(kojaHrana);
				KupioHranu(kojaHrana);
			}
			else
			{
				SoundController.sc.PlaySound(SoundIndex.zvuk_refillCoins);
				shopIzFrizidera = true;
				ControlFlow.GetComponent<ControlFlow>().DialogNotEnoughCoins();
			}
		}
		private void InstancirajHranu(int kojaHrana)
		{
			GameObject hrana = Instantiate(hraneKojePadaju[kojaHrana], hraneZaPozicije[kojaHrana].position, Quaternion.identity) as GameObject;
			hrana.transform.parent = holderZaKupljenuHranu;
			// The newest item becomes the holder's first child, and the holder is then told
			// through DodataHrana.
			hrana.transform.SetAsFirstSibling();
			prosli=hrana.transform;
			Debug.Log("bacena");
			holderZaKupljenuHranu.SendMessage("DodataHrana");
		}
		
		private void AnimacijaDugmeta(string arg, int on)
		{
			if(on==0)
			{
				// The pressed name is kept in pom so the release call clears the same Animator,
				// not the one under the finger at release.
				pom = arg;
				if(GameObject.Find(pom)!=null && GameObject.Find(pom).GetComponent<Animator>()!=null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
				}
			}
			else 
			{
				if(GameObject.Find(pom)!=null && GameObject.Find(pom).GetComponent<Animator>()!=null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
				}
			}
		}
		private string RaycastFunct2DCamera(Vector3 tach)
		{
			RaycastHit hit;
			// Rays reach at most 200 units; a miss returns an empty string.
			Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
			if(Physics.Raycast(ray, out hit, 200))
			{
				return hit.transform.name;
			}
			return string.Empty;
		}
#endregion
}
