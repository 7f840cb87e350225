/*
 * Connects the game to the Android host activity in both directions. Outgoing requests go through
 * PozoviEclipse, which calls a named Java method on the current Unity activity. Results come back
 * as public methods that take one string and forward the outcome by SendMessage to the object
 * named "KontrolaProtokaKrozEkraneZmija". Awake writes default settings to PlayerPrefs on first
 * launch, guarded by a marker key.
 */
using UnityEngine;


public class KomunikacijaZmija : MonoBehaviour {

	public GameObject onemoguciKlikChartboost;
	public static bool Chartboost=false;
	private bool IzUnity=false;
	public static bool imaVideoReklame=false;
	public static bool zoveVideoReklameIzShop=false;

	public static int trenutanSkor;
	public static int trenutnaDuzina;
	public static int brojKoina;

	public static bool moguNotifikacije = true;
	public static bool prviPut = true;

	/// <summary>
	/// Gets UnityPlayer.currentActivity through JNI and calls the named method on it with one
	/// string argument. The using blocks dispose both Java handles. Nothing is called while IzUnity
	/// is true.
	/// </summary>
	void PozoviEclipse(string imeFunkcije, string parametar)
	{
		Debug.Log ("zove eclipse: " + imeFunkcije);

		if (IzUnity == false)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){

				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
					jo.Call(imeFunkcije, parametar);
				}
			}
		}
	}







	void Awake()
	{
		// The marker key is written after the defaults (theme 3, music, vibration and
		// notifications on). They are therefore applied only on a first run, and later runs keep
		// the player's saved choices.
		if (PlayerPrefs.HasKey ("pokrenuonekad") == false) {

			PlayerPrefs.SetInt ("temaBroj", 3);
			PlayerPrefs.SetInt ("MuzikaOn", 1);
			PlayerPrefs.SetInt ("VibracijaOn", 1);
			PlayerPrefs.SetInt ("NotifikacijeOn", 1);

			PlayerPrefs.SetString ("pokrenuonekad", "aaa");
		} 

		PodesiNaPocetku ();



	}

	void PodesiNaPocetku ()
	{




	}

	public void OnemoguciResume()
	{


	}


	public void Reklame(string lok)
	{
		
		
	}



	public void ProveriVideoReklame()
	{
		
		
		PozoviEclipse ("ProveriVideoReklame","aaaa");
		
		
		
	}
	
	/// <summary>
	/// Callback from the native side after ProveriVideoReklame. Only the exact string "ima" opens
	/// the revive screen; any other value opens the end screen.
	/// </summary>
	public void ProverioReklame(string pom)
	{
		
		if (pom == "ima") {
			GameObject.Find ("KontrolaProtokaKrozEkraneZmija").SendMessage ("UpaliReviveEkran");
		}

		else
			GameObject.Find ("KontrolaProtokaKrozEkraneZmija").SendMessage ("UpaliKrajEkran");
		
	}


	public void PustiVideoReklame()
	{
		PozoviEclipse ("PustiVideoReklame","aaaa");
	}

	/// <summary>
	/// Adds one to the persistent "brojRewind" count, which starts from 0 when the key is absent,
	/// before telling the flow controller to revive.
	/// </summary>
	public void OdgledaoCeoVideo(string param)
	{
		int brojRewind=PlayerPrefs.GetInt("brojRewind",0);
		brojRewind+=1;
		PlayerPrefs.SetInt("brojRewind",brojRewind);

		GameObject.Find ("KontrolaProtokaKrozEkraneZmija").SendMessage ("Ozivi");
	}

	public void SkipovaoVideo(string param)
	{
		Debug.Log("Unity Video skipovan");
	}

	void PustioVideoReklame (string pom)
	{
		
	}


	public void ZavrsioVideoReklame (string pom)
	{
		
	}


	public void Vibriraj()
	{


	}
	public void VibrirajGameOver()
	{


	}
	

}
