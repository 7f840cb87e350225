/*
 * Runs as a single persistent bridge between the Unity game and the hosting Android activity, and
 * shares its results through static fields, ConstSet and PlayerPrefs. Outgoing requests go through
 * PozoviEclipse, which calls a Java method of that name on the UnityPlayer current activity with
 * one string argument. Most public methods that take a string are the receiving end: the native
 * side reports results such as network state, installed apps, video availability, purchases or
 * completed social actions. Awake settles the single instance, and Start tells the native side
 * Unity is running. UpaliIgru then runs session setup and picks the scene to load. Social actions
 * are flagged when requested, and the flag is cleared when they are confirmed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Comunication : MonoBehaviour {


    /// <summary>
    /// Mirrors the "NotificationOn" preference in ProveraDozvola; a missing key reads as 1, so
    /// notifications count as allowed by default.
    /// </summary>
    public static bool notifDozvojene = true;
    /// <summary>
    /// Cleared just before control is handed to a native screen (ads, shares, misc actions,
    /// disabling resume), and set back to true on resume and in UpaliIgru.
    /// </summary>
    public static bool moguNotifikacije = true;

    /// <summary>
    /// Written only by ProverioNet from the native reply; until the first reply arrives it keeps
    /// the bool default, false.
    /// </summary>
    public static bool ImaNet;
    public static bool Chartboost;
    public static bool imaVideoReklame;


    public static int dobitakVideo = 100;
    public GameObject xmlObjekat;

    /// <summary>
    /// Scene changes are requested by writing ConstSet.sceneIndexToLoad and then activating this
    /// object; when it is null the index is still written but nothing is activated here.
    /// </summary>
    public GameObject loader;
    public GameObject loaderKaIntro;
    /// <summary>
    /// Set by UpaliIgru and PodesiJezik, and checked by UcitajGlavnuScenuIzUnity so that this
    /// fallback does not start the game a second time.
    /// </summary>
    bool poceoUcitavanjeScene;

    public static bool upaliVolumeEkran;

    public static bool test = true;
    /// <summary>
    /// When true, PozoviEclipse, RazneFunkcije and LogujFlurryDogadjaj skip their Android calls; it
    /// starts false and is never changed here. CancelNotifications and the Twitter/Tumblr share
    /// methods call the activity directly and ignore it.
    /// </summary>
    bool izunity = false;

    /// <summary>
    /// True from the moment a video ad is requested or muted for, false again once sound is
    /// restored or the reward has been dispatched.
    /// </summary>
    public static bool blockListeningVideo;

    public static bool aktivirajPrviKovceg;

    /// <summary>
    /// Transform that carries the ControlFlow component; every reward callback dereferences it, so
    /// it must point into the loaded scene 1.
    /// </summary>
    public Transform ControlFlow;

    public static Comunication cs;

    private bool sessionSet;
	/// <summary>
	/// Set by Scrub only when a loader exists; while true, UpaliIgru no longer takes its normal
	/// scene-1 branch.
	/// </summary>
	private bool scrub;
	/// <summary>
	/// Scratch holder for the "Sesija" counter in PodesiNaPocetku.
	/// </summary>
	private int pom;
    /// <summary>
    /// The first instance marks itself as surviving scene loads and becomes cs. Any later copy
    /// destroys its own GameObject, so native callbacks reach one receiver only.
    /// </summary>
    void Awake()
    {
		
        if(cs == null)
        {
			
            DontDestroyOnLoad(gameObject);
            cs = this;
        }
        else if(cs != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Both timestamps use Time.realtimeSinceStartup seconds, and OnApplicationPause compares them
    /// to measure time spent outside the app.
    /// </summary>
    private float vremeIzlaska;
    private float vremeVracanja;

    /// <summary>
    /// Keeps the screen from dimming and signals the native side, with an empty parameter, that
    /// Unity has started.
    /// </summary>
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        DontDestroyOnLoad(gameObject);

        PozoviEclipse("UpaljenUnity", string.Empty);
    }



    /// <summary>
    /// Calls the activity directly on every level load, without the izunity check.
    /// </summary>
    public void CancelNotifications()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("CancelNotifications");
        }
    }

    bool pauza;
    public GPlayScript saljiSkor;

    /// <summary>
    /// In scene 1, ControlFlow and loader are re-read from the main camera's
    /// MediatorAnimatorController, because the previous references belonged to the scene that was
    /// unloaded.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        CancelNotifications();
        if(level ==1)
        {
            ControlFlow = Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow;
            loader = Camera.main.GetComponent<MediatorAnimatorController>().LoaderGoogleGlavna.gameObject;
        }
    }

    /// <summary>
    /// Starts the game from Unity only when no native call to UpaliIgru or PodesiJezik has already
    /// set poceoUcitavanjeScene.
    /// </summary>
    void UcitajGlavnuScenuIzUnity()
    {
        if (!poceoUcitavanjeScene)
        {
            Debug.Log("***************** Ucitavam scenu iz Unity *************** ");
            UpaliIgru("sadsa");
        }
    }
    
    /// <summary>
    /// Entry point that starts the game. It runs PodesiNaPocetku, decides whether the volume screen
    /// is shown, then picks the scene index and activates the loader.
    /// </summary>
    public  void UpaliIgru(string pom)
    {
		
		poceoUcitavanjeScene = true;
        moguNotifikacije = true;

        PodesiNaPocetku();

        upaliVolumeEkran = false;
        // The volume screen is flagged only for "pali" and a sessionindex other than 1; a missing
        // key reads as 0, so it is flagged in that case as well.
        if (pom == "pali")
        {
            
            Debug.Log("sesija " + PlayerPrefs.GetInt("sessionindex"));
            if (PlayerPrefs.GetInt("sessionindex") != 1)
            {
                Debug.Log("showVolumeAndroid");
                ConstSet.showVolumeAndroid = true;

            }
            else
            {
                ConstSet.showVolumeAndroid = false;
            }
        }
        else
        {
            ConstSet.showVolumeAndroid = false;
        }


        // Returning player with no scrub request goes to scene 1. "scrub" with the tutorial
        // already seen goes to 12. First run goes to 11. If the scrub field is true, the argument
        // is not "scrub" and the tutorial was seen, no branch matches and the index stays as it
        // was.
        if (PlayerPrefs.HasKey("TutorialShown") && !scrub && pom!="scrub")
        {
            ConstSet.sceneIndexToLoad = 1;
            if (loader != null)
            {
                loader.SetActive(true);
            }
        }
        else if(pom == "scrub" && PlayerPrefs.HasKey("TutorialShown"))
        {
            Debug.Log("***************** else if(pom == scrub ***************");
            ConstSet.sceneIndexToLoad = 12;
            if (loader != null)
            {
                Debug.Log("***************** loader.SetActive(true); ***************");
                loader.SetActive(true);
            }
        }
        else if (!PlayerPrefs.HasKey("TutorialShown"))
        {
            // The tutorial is marked as seen before it is played, so every later start takes one
            // of the first two branches.
            PlayerPrefs.SetString("TutorialShown", "aaa");
            ConstSet.sceneIndexToLoad = 11;
            if(loader!=null)
            {
                loader.SetActive(true);
            }

        }
    }


    /// <summary>
    /// Always sets scene index 12, but sets the scrub flag and activates the loader only when a
    /// loader exists.
    /// </summary>
    public void Scrub(string s)
    {
        Debug.Log("***************** Scrub(string s) ***************");
        Debug.Log("Scrub fja Comunication");
        ConstSet.sceneIndexToLoad = 12;
        
		if (loader != null)
        {
			scrub = true;
			
			Debug.Log("***************** loader.SetActive(true); ***************");
			Debug.Log("COMUNICATION : ConstSet.sceneIndexToLoad : " + ConstSet.sceneIndexToLoad);
			
			loader.SetActive(true);

        }
		
    }

    /// <summary>
    /// Four potion counts, stored as one PlayerPrefsX int array.
    /// </summary>
    int[] kolicinaNamirnicaPotions = new int[4];
    /// <summary>
    /// The "Sesija" counter climbs by one per start and stops at 4 (0→1, 3→4, 4 stays 4). The
    /// "PrviPut" block runs once per install. It then asks for network state, applies saved
    /// settings and asks which apps are installed.
    /// </summary>
    void PodesiNaPocetku()
    {
        Debug.Log("***************** PODESSAVAM NA POCETKU ***************");

        pom = PlayerPrefs.GetInt("Sesija", 0);
        if (pom != 4)
        {
            pom = pom + 1;
        }
        PlayerPrefs.SetInt("Sesija", pom);
        if (!PlayerPrefs.HasKey("PrviPut"))
        {

            // Reads the stored array with default 0 and length 4, adds one to slot 0 and writes it
            // back, so a fresh install starts with one of the first potion.
            kolicinaNamirnicaPotions = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
            kolicinaNamirnicaPotions[0] = kolicinaNamirnicaPotions[0] + 1;
            PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", kolicinaNamirnicaPotions);

            PlayerPrefs.SetString("PrviPut", "sad");
            PlayerPrefs.SetInt("brojKoina", 0);

            PlayerPrefsX.SetBool("LeftToSleep", false);
            // Stores the current time as the DateTime.ToBinary value rendered to a string.
            PlayerPrefs.SetString("OldExitTime", System.DateTime.Now.ToBinary().ToString());
			
        }



        ProveraInterneta();
        ProveraDozvola();
        PozoviEclipse("ProveriInstaliraneAplikacije", "sss");

    }

    /// <summary>
    /// Keeps only the first language reported; later calls leave a stored "language" unchanged. It
    /// also marks scene loading as begun.
    /// </summary>
    public void PodesiJezik(string jezik)
    {
        poceoUcitavanjeScene = true;
        Debug.Log("***************** PODESSAVAM JEZIK IZ ECLIPSA *************** " + jezik);
        if (!PlayerPrefs.HasKey("language"))
        {
            PlayerPrefs.SetString("language", jezik);
        }
    }


    /// <summary>
    /// Pausing records the leave time. Resuming refreshes the scene-1 ControlFlow reference,
    /// re-queries network and installed apps, and replays pending social rewards. It requests a
    /// "Resume" ad when more than 600 seconds passed, e.g. leaving at 100 s and returning at 750 s
    /// gives 650, so the ad is requested.
    /// </summary>
    void OnApplicationPause(bool arg)
    {
        if (arg)
        {
            vremeIzlaska = Time.realtimeSinceStartup;

        }
        if (!arg) // kad se vrati u igru
        {


            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                ControlFlow = Camera.main.GetComponent<MediatorAnimatorController>().ControlFlow;
            }



            ProveraInterneta();
            PodesiShopInstalirane();
            ProveriShopDugmice();
            moguNotifikacije = true;

            vremeVracanja = Time.realtimeSinceStartup;
            float pom = vremeVracanja - vremeIzlaska;
            if (pom > 600)
            {


                Debug.Log("********* Reklame posle 10 min ************");
                Reklame("Resume");

            }


        }
    }

    /// <summary>
    /// Ads are requested only when neither the saved "fullGame" value nor ConstSet.fullGame marks
    /// the full game as bought.
    /// </summary>
    public void Reklame(string arg)
    {
        Debug.Log("Reklame iz Unitija sa arg: " + arg);

        if (PlayerPrefs.GetInt("fullGame", 0) == 0 && !ConstSet.fullGame)
        {
            moguNotifikacije = false;
            PozoviEclipse("Reklame", arg);
        }
    }

    public void PodesiShopInstalirane()
    {
        PozoviEclipse("ProveriInstaliraneAplikacije", "sss");
    }

    /// <summary>
    /// Native reply naming one app that is absent. Names must match exactly, including case, and
    /// unknown names do nothing. Only "Dog" triggers a refresh of the coins shop list.
    /// </summary>
    public void PodesavamAkoNemaInstalirane(string arg)
    {
        if (arg == "Facebook")
        {
            PlayerPrefs.DeleteKey("ImaFacebook");
            ConstSet.hasFBapp = false;
        }
        if (arg == "Twitter")
        {
            PlayerPrefs.DeleteKey("ImaTwitter");
            ConstSet.hasTWapp = false;
        }
        if (arg == "vkontakte")
        {
            PlayerPrefs.DeleteKey("ImaVK");
            ConstSet.hasVKapp = false;
        }
        if (arg == "youtube")
        {
            PlayerPrefs.DeleteKey("ImaYoutube");
            ConstSet.hasYTapp = false;
        }
        if (arg == "instagram")
        {
            PlayerPrefs.DeleteKey("ImaInstagram");
            ConstSet.hasINapp = false;
        }
        if (arg == "tumblr")
        {
            PlayerPrefs.DeleteKey("ImaTumblr");
            ConstSet.hasTMapp = false;
        }
        if (arg == "LadyDog")
        {
            ConstSet.hasLadyDog = false;
        }
        if (arg == "Panda")
        {
            ConstSet.hasPanda = false;
        }
        if (arg == "Pinoccio")
        {
            ConstSet.hasPinocchio = false;
        }
        if (arg == "Dog")
        {
            ConstSet.hasDog = false;
            PodesiIkoniceNakonProvere("");
        }
    }

    /// <summary>
    /// Counterpart of PodesavamAkoNemaInstalirane: it writes the matching Ima* key and sets the
    /// ConstSet flag. Again only "Dog" refreshes the shop.
    /// </summary>
    public void PodesavamAkoImaInstalirane(string arg)
    {
        if (arg == "Facebook")
        {
            PlayerPrefs.SetString("ImaFacebook", "sadsad");
            ConstSet.hasFBapp = true;
        }
        if (arg == "Twitter")
        {
            PlayerPrefs.SetString("ImaTwitter", "sadsad");
            ConstSet.hasTWapp = true;
        }
        if (arg == "vkontakte")
        {
            PlayerPrefs.SetString("ImaVK", "sadsad");
            ConstSet.hasVKapp = true;
        }
        if (arg == "youtube")
        {
            PlayerPrefs.SetString("ImaYoutube", "sadsad");
            ConstSet.hasYTapp = true;
        }
        if (arg == "instagram")
        {
            PlayerPrefs.SetString("ImaInstagram", "sadsad");
            ConstSet.hasINapp = true;
        }
        if (arg == "tumblr")
        {
            PlayerPrefs.SetString("ImaTumblr", "sadsad");
            ConstSet.hasTMapp = true;
        }
        if (arg == "LadyDog")
        {
            ConstSet.hasLadyDog = true;
        }
        if (arg == "Panda")
        {
            ConstSet.hasPanda = true;
        }
        if (arg == "Pinoccio")
        {
            ConstSet.hasPinocchio = true;
        }
        if (arg == "Dog")
        {
            ConstSet.hasDog = true;
            PodesiIkoniceNakonProvere("");
        }
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so the shop list is adjusted only while that
    /// screen is open. The argument is not read.
    /// </summary>
    public void PodesiIkoniceNakonProvere(string arg)
    {
        if(GameObject.Find("Full Screen (6) - Coins Shop")!=null)
        {
            GameObject.Find("Full Screen (6) - Coins Shop").SendMessage("AdjustList");
        }
    }

    /// <summary>
    /// Forwards the argument together with the saved language, which defaults to "Engleski", as a
    /// two-argument activity call.
    /// </summary>
    public void RazneFunkcije(string arg)
    {
        moguNotifikacije = false;
        if (!izunity)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("RazneFunkcije", arg, PlayerPrefs.GetString("language", "Engleski"));
            }
        }

    }

    /// <summary>
    /// With the full game bought there is no native query; the reply handler is called at once with
    /// "nema", so the video flag and the UI refresh still run.
    /// </summary>
    public void ProveriVideoReklame()
    {
        if (PlayerPrefs.GetInt("fullGame", 0) == 0 && !ConstSet.fullGame)
        {
            PozoviEclipse("ProveraVideoReklama", "aaa");
        } 
        else
        {
            ProverioVideoReklame("nema");
        }
    }

    /// <summary>
    /// Only the exact reply "ima" counts as a video being available, and a bought full game forces
    /// false. In scene 1 it then refreshes the coins shop and living room if they are active.
    /// </summary>
    public void ProverioVideoReklame(string arg)
    {
        if (PlayerPrefs.GetInt("fullGame", 0) == 0 && !ConstSet.fullGame)
        {
            if (arg == "ima")
            {
                ConstSet.hasVideo = true;
            }
            else
            {
                ConstSet.hasVideo = false;
            }
        }
        else
        {
            ConstSet.hasVideo = false;
        }



        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            if (Camera.main.GetComponent<MediatorAnimatorController>().CoinsShop.gameObject.activeInHierarchy)
                Camera.main.GetComponent<MediatorAnimatorController>().CoinsShop.GetComponent<CoinsShopFullScreenInterface>().AdjustList();
            if (Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.gameObject.activeInHierarchy)
                Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.GetComponent<LivingRoomMain>().VideosChecked();
            
        }


    }

    /// <summary>
    /// The block flag and notification flag are set before the native call, so they are already in
    /// place while the ad plays.
    /// </summary>
    public void PustiVideoReklame() // tek kad se inicira pustanje videa to se pripusti
    {
        if(PlayerPrefs.GetInt("fullGame", 0) == 0  && !ConstSet.fullGame)
        {
            blockListeningVideo = true;
            moguNotifikacije = false;
            PozoviEclipse("PustiVideoReklame", "aaa");
        }
    }

    /// <summary>
    /// Mutes only when sound is enabled in settings; with sound off, the volume is left as it is.
    /// </summary>
    public void UgasiZvukZaVideoReklame(string arg)
    {
        blockListeningVideo = true;
        if (ConstSet.soundOn)
            AudioListener.volume = 0;
    }

    /// <summary>
    /// Restores volume to 1 only if sound is enabled, and releases the video block.
    /// </summary>
    public void UpaliZvukZaVideoReklame(string arg)
    {
        blockListeningVideo = false;
        if (ConstSet.soundOn)
            AudioListener.volume = 1;
    }

    /// <summary>
    /// Dispatches the video reward by build index. Scene 1 counts watched videos and opens the
    /// "video" reward dialog. Scenes 10, 6, 4, 9 and 7 send a message to a named object when it is
    /// active. In any other scene only the block flag is cleared.
    /// </summary>
    public void OdgledaoVideoReklame(string arg)
    {
        blockListeningVideo = false;
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            int pom = PlayerPrefs.GetInt("brojOdgledanihVidea", 0);
            pom = pom + 1;
            PlayerPrefs.SetInt("brojOdgledanihVidea", pom);
            Debug.Log("OdgledaoVideoReklame");
            ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("video");
        }

        if (SceneManager.GetActiveScene().buildIndex == 10)
        {
            if (GameObject.Find("Ekrani") != null)
            {
                GameObject.Find("Ekrani").SendMessage("OdgledaoVideoMajmuni");
            }
        }

        if (SceneManager.GetActiveScene().buildIndex == 6)
        {
            if (GameObject.Find("SveRibe") != null)
            {
                GameObject.Find("SveRibe").SendMessage("OdgledaoVideoSpikes");
            }
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            if (GameObject.Find("Kontrola") != null)
            {
                GameObject.Find("Kontrola").SendMessage("OdgledaoFlappyVideo");
            }
        }

        if (SceneManager.GetActiveScene().buildIndex == 9)
        {
            if (GameObject.Find("kobeGlavni") != null)
            {
                GameObject.Find("kobeGlavni").SendMessage("Ozivi");
            }
        }

        if (SceneManager.GetActiveScene().buildIndex == 7)
        {
            if (GameObject.Find("KontrolaProtokaKrozEkraneZmija") != null)
            {
                GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("Ozivi");
            }
        }
       

    }

    public void OnemoguciResume()
    {
        moguNotifikacije = false;
        PozoviEclipse("OnemoguciResume", "sss");
    }

    public void ProveriDownload()
    {
        PozoviEclipse("ProveriDownload", "sadsadsa");
    }

    /// <summary>
    /// Each ScoreZa method publishes to a fixed slot, 0 to 6 in the order below, through saljiSkor,
    /// which must be assigned in the inspector.
    /// </summary>
    public void ScoreZaSmash(int arg)
    {
        Debug.Log("SkorZaSmash: " + arg);
        int i = 0;
        saljiSkor.PublishScore(i, arg);
    }
    public void ScoreZaFlappy(int arg)
    {
        Debug.Log("ScoreZaFlappy: " + arg);
        int i = 1;
       saljiSkor.PublishScore(i, arg);
    }

    public void ScoreZaSpikes(int arg)
    {
        Debug.Log("ScoreZaSpikes: " + arg);
        int i = 2;
        saljiSkor.PublishScore(i, arg);
    }
    public void ScoreZaSnakes(int arg)
    {
        Debug.Log("ScoreZaSnakes: " + arg);
        int i = 3;
        saljiSkor.PublishScore(i, arg);
    }
    public void ScoreZaWatchOut(int arg)
    {
        Debug.Log("ScoreZaWatchOut: " + arg);
        int i = 4;
        saljiSkor.PublishScore(i, arg);
    }

    public void ScoreZaJump(int arg)
    {
        Debug.Log("ScoreZaJump: " + arg);
        int i = 5;
        saljiSkor.PublishScore(i, arg);
    }
    public void ScoreZaMajmune(int arg)
    {
        Debug.Log("ScoreZaMajmune: " + arg);
        int i = 6;
        saljiSkor.PublishScore(i, arg);
    }

	public void PodesiChatHead(string arg)
    {
        Debug.Log("Podesavanje ChatHead " + arg);
        PozoviEclipse("PodesiChatHead", arg);
    }

    public void ProveraInterneta()
    {
        PozoviEclipse("ProveriInternet", "ssss");
    }

    /// <summary>
    /// Applies saved settings. "widgetOn" defaults to 2, so a missing key sends "UgasiHead"; only a
    /// stored 1 sends "UpaliHead".
    /// </summary>
    void ProveraDozvola()
    {
        if (PlayerPrefs.GetInt("NotificationOn", 1) == 1)
            notifDozvojene = true;
        else
            notifDozvojene = false;


        if (PlayerPrefs.GetInt("soundOn", 1) == 1)
            AudioListener.volume = 1;
        else
            AudioListener.volume = 0;

        if (PlayerPrefs.GetInt("widgetOn", 2) == 1)
            PodesiChatHead("UpaliHead");
        else
            PodesiChatHead("UgasiHead");
    }

    /// <summary>
    /// Any reply other than "ima", including null, counts as no internet.
    /// </summary>
    public void ProverioNet(string arg)
    {
        if(arg == "ima")
        {
            ImaNet = true;
            Debug.Log(" IMA INTERNET ");
        }
        else
        {
            ImaNet = false;
            Debug.Log(" NEMA INTERNET ");
        }
    }

    public void OsveziGaleriju(string arg)
    {
        PozoviEclipse("OsveziGaleriju", arg);
    }

    /// <summary>
    /// Counts invites in "brojacInvajtova", which reads 0 when missing. The "str" key is written
    /// only on the call that reaches exactly 5.
    /// </summary>
    public void Invajtovao(string pom)
    {
        int pom2 = PlayerPrefs.GetInt("brojacInvajtova");
        pom2++;
        PlayerPrefs.SetInt("brojacInvajtova", pom2);

        if(pom2 == 5)
        {
            PlayerPrefs.SetString("str", "ss");
        }
    }

    /// <summary>
    /// Pending-action flags: each Call method sets its flag before asking the native side, and the
    /// matching success handler clears it.
    /// </summary>
    bool FollowVK;
    bool SubscribeYoutube;
    bool FBLikeCompany;
    bool FBLikePage;
    bool ShareGame;
    bool Tweet;
    bool FollowOnTwitter;
    bool GoogleInvite;

    /// <summary>
    /// Runs on resume. Any action still flagged pending gets its success handler called, so its
    /// reward is granted when the player returns even without a native confirmation. The shop icons
    /// are then refreshed.
    /// </summary>
    void ProveriShopDugmice()
    {
        if(FollowVK)
        {
            ZapratioVK("");
        }
        if (SubscribeYoutube)
        {
            SubscribovaoYT("");
        }
        if (FBLikeCompany)
        {
            LajkovaoCompany("");
        }
        if (FBLikePage)
        {
            LajkovaoPage("");
        }
        if (ShareGame)
        {
            ShareovaoGame("");
        }
        if (Tweet)
        {
            Tvitovao("");
        }
        if (FollowOnTwitter)
        {
            ZapratioTW("");
        }


        PodesiIkoniceNakonProvere("");
    }

    /// <summary>
    /// Every Call method below follows the same order: mark the action pending, then ask the native
    /// side to open it.
    /// </summary>
    public void CallFollowVK()
    {
        FollowVK = true;
        PozoviEclipse("CallFollowVK", "arg");
    }

    /// <summary>
    /// Every success handler clears its flag, sets its own PlayerPrefs marker to 1 and opens the
    /// reward dialog with a short code. ControlFlow must already reference scene 1's object.
    /// </summary>
    public void ZapratioVK(string s)
    {
        Debug.Log("******** ZapratioVK ********");
        FollowVK = false;
        PlayerPrefs.SetInt("zapratio_rusko_govno_korutina", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("vk");
    }

    public void CallSubscribeYoutube()
    {
        SubscribeYoutube = true;
        PozoviEclipse("CallSubscribeYoutube", "arg");
    }

    public void SubscribovaoYT(string s)
    {
        Debug.Log("******** SubscribovaoYT ********");
        SubscribeYoutube = false;
        PlayerPrefs.SetInt("subscribovaoYouTube", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("yt");
    }

    public void CallFBLikeCompany()
    {
        FBLikeCompany = true;
        PozoviEclipse("CallFBLikeCompany", "arg");
    }

    public void LajkovaoCompany(string s)
    {
        Debug.Log("******** LajkovaoCompany ********");
        FBLikeCompany = false;
        PlayerPrefs.SetInt("lajkovao", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("l1");
    }
    
    public void CallFBLikePage()
    {
        FBLikePage = true;
        PozoviEclipse("CallFBLikePage", "arg");
    }

    public void LajkovaoPage(string s)
    {
        Debug.Log("******** LajkovaoPage ********");

        FBLikePage = false;
        PlayerPrefs.SetInt("lajkovao_2", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("l2");
    }

    public void CallShareGame()
    {
        ShareGame = true;
        PozoviEclipse("CallShareGame", "arg");
    }

    public void ShareovaoGame(string s)
    {
        Debug.Log("******** ShareovaoGame ********");
        ShareGame = false;
        PlayerPrefs.SetInt("shareovao", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("sh");
    }

    public void CallTweet()
    {
        Tweet = true;
        PozoviEclipse("CallTweet", "arg");
    }

    public void Tvitovao(string s)
    {
        Debug.Log("******** Tvitovao ********");
        Tweet = false;
        PlayerPrefs.SetInt("tvitovao", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("tw");
    }

    public void CallFollowOnTwitter()
    {
        FollowOnTwitter = true;
        PozoviEclipse("CallFollowOnTwitter", "arg");
    }

    public void ZapratioTW(string s)
    {
        Debug.Log("******** ZapratioTW ********");
        FollowOnTwitter = false;
        PlayerPrefs.SetInt("zapratio", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("za");
    }

    public void CallGoogleInvite()
    {
        Debug.Log("******** CallGoogleInvite ********");
        GoogleInvite = true;
        PozoviEclipse("CallGoogleInvite", "arg");
    }

    /// <summary>
    /// Also refreshes the shop list.
    /// </summary>
    public void GoogleInviteSuccesfull(string arg)
    {
        Debug.Log("******** GoogleInviteSuccesfull ********");
        GoogleInvite = false;
        PlayerPrefs.SetInt("inviteovao", 1);
        ControlFlow.GetComponent<ControlFlow>().DialogRewardFBVideoTWVK("in");
        PodesiIkoniceNakonProvere("");
    }

    /// <summary>
    /// The share methods log an event and clear moguNotifikacije. Instagram, Facebook and default
    /// shares go through PozoviEclipse. Twitter and Tumblr call the activity directly, adding the
    /// saved language.
    /// </summary>
    public void InstagramShareSlike(string arg)
    {
        LogujFlurryDogadjaj("InstagramShareSlike");
        moguNotifikacije = false;
        PozoviEclipse("ShareSlikeIN", arg);
    }    
    public void TwitterShareSlike(string arg)
    {
        LogujFlurryDogadjaj("TwitterShareSlike");
        moguNotifikacije = false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("ShareSlikeTW", arg, PlayerPrefs.GetString("language", "Engleski"));
        }
    }    
    public void FaceShareSlike(string arg)
    {
        LogujFlurryDogadjaj("FaceShareSlike");
        moguNotifikacije = false;
        PozoviEclipse("ShareSlikeFB", arg);
    }
    public void TumbrlShareSlike(string arg)
    {
        moguNotifikacije = false;
        LogujFlurryDogadjaj("TumbrlShareSlike");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("TumbrlShareSlike", arg, PlayerPrefs.GetString("language", "Engleski"));
        }
    }
    public void DefaultShareSlike(string arg)
    {
        LogujFlurryDogadjaj("DefaultShareSlike");
        moguNotifikacije = false;
        PozoviEclipse("ShareSlikeDefault", arg);
    }

    /// <summary>
    /// Prints the event name in every build, but the native call is made only when izunity is
    /// false.
    /// </summary>
    public void LogujFlurryDogadjaj(string dog)
    {
        Debug.Log("flurry iz Unity: " + dog);

        if (!izunity)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("LogujFlurryDogadjaj", dog);
            }
        }
    }

    

    public void ProveriUpdate()
    {
        PozoviEclipse("ProveriUpdate", "sss");
    }

    /// <summary>
    /// The update notice reaches "SofrwareCheck" only if that object is active.
    /// </summary>
    public void ProverioUpdate()
    {
        if (GameObject.Find("SofrwareCheck") != null)
        {
            GameObject.Find("SofrwareCheck").SendMessage("ImaUpdate");
        }
	}

    public void UcitajReklameMiniIgrice(string arg)
    {
        PozoviEclipse("UcitajReklameMiniIgrice", arg);
    }
    /// <summary>
    /// Central outgoing bridge. It gets the current activity from UnityPlayer and calls the named
    /// Java method with one string. The using blocks release both Java references after each call.
    /// </summary>
    void PozoviEclipse(string imeFunkcije, string parametar)
    {
        if (!izunity)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call(imeFunkcije, parametar);
            }
        }         
    }

    void OtvoriLink(string link)
    {
        Debug.Log("Otvori link : " + link);
        PozoviEclipse("OtvoriLink",link);
    }

    /// <summary>
    /// Chartboost and ChartboostOff only record the native side's state; the argument is not read.
    /// </summary>
    public void ChartboostOn(string s)
    {
        Chartboost = true;  
    }

    public void ChartboostOff(string s)
    {
        Chartboost = false;
    }

    public void SkloniChartboost()
    {
        PozoviEclipse("SkloniChartboost", string.Empty);
    }

    public void BuyFullGame()
    {
        PozoviEclipse("BuyFullGame", string.Empty);
    }

    public void SpecialOffer()
    {
        PozoviEclipse("SpecialOffer", string.Empty);
    }

    /// <summary>
    /// Purchase callback. If the full game was not stored yet: in scene 1, 10000 coins go to
    /// ControlCoins; elsewhere they are added to the saved count, e.g. a missing key gives
    /// 500+10000=10500. Slot 0 of the potion array also gains 200. The full-game flag is then
    /// always saved, so a repeated call grants no second bonus.
    /// </summary>
    public void Kupljeno(string s)
    {
        if (PlayerPrefs.GetInt("fullGame", 0) != 1)
        {
            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                if (GameObject.Find("ControlCoins") != null)
                {
                    GameObject.Find("ControlCoins").SendMessage("IncreaseCoins", 10000);
                }
            }
            else
            {
                int pomCoins = PlayerPrefs.GetInt("coinsCount", 500);
                pomCoins += 10000;
                PlayerPrefs.SetInt("coinsCount", pomCoins);
                ConstSet.coinsCount = pomCoins;
                PlayerPrefs.SetInt("fullGame", 1);
                ConstSet.fullGame = true;
                PlayerPrefs.Save();
            }




            // Example: a stored [3,0,0,0] becomes [203,0,0,0].
            int[] x = new int[4];
            x = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
            x[0] += 200;
            PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", x);
        }

        ConstSet.fullGame = true;

        PlayerPrefs.SetInt("fullGame", 1);
        PlayerPrefs.Save();

        // In scene 1 the room and thank-you dialog are updated through a freshly found
        // ControlFlow. Video rewards are switched off, and the open shop or living room is
        // refreshed.
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            if (GameObject.Find("ControlFlow") != null)
            {
                ControlFlow = GameObject.Find("ControlFlow").transform;
            }

            if (ControlFlow != null)
            {
                ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
                ControlFlow.GetComponent<ControlFlow>().DialogThankYouForPurchasingFullGame("1");
            }


            ConstSet.hasVideo = false;

            if (Camera.main.GetComponent<MediatorAnimatorController>().CoinsShop.gameObject.activeInHierarchy)
                Camera.main.GetComponent<MediatorAnimatorController>().CoinsShop.GetComponent<CoinsShopFullScreenInterface>().AdjustList();
            if (Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.gameObject.activeInHierarchy)
                Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.GetComponent<LivingRoomMain>().VideosChecked();
            
        }
    }


    public void Rate()
    {
        PozoviEclipse("Rate", string.Empty);
    }

    public void MoreGames()
    {
        PozoviEclipse("MoreGames", string.Empty);
    }

    public void ContactUs()
    {
        PozoviEclipse("ContactUs", string.Empty);
    }

    /// <summary>
    /// Sends the saved language, default "Engleski", so the native side can choose the page.
    /// </summary>
    public void OpenPrivacy()
    {
        PozoviEclipse("OpenPrivacy", PlayerPrefs.GetString("language", "Engleski"));
    }

    public void LogujDogadjaj(string s)
    {
        LogujFlurryDogadjaj(s);
    }

    public void OtvoriIgru(string s)
    {
        PozoviEclipse("OtvoriIgru", s);
    }

    /// <summary>
    /// Only logs to the console; nothing is sent to the native side.
    /// </summary>
    public void LogujFBDogadjaj(string s)
    {
        Debug.Log("Loguj FB Dogadjaj " + s);
    }

    public void CallFAQ()
    {
        PozoviEclipse("CallFAQ", PlayerPrefs.GetString("language", "Engleski"));
    }

    /// <summary>
    /// Price strings from the native store are stored unchanged for display.
    /// </summary>
    public void SetPriceRegular(string s)
    {
        ConstSet.inapp = s;
    }

    public void SetPriceSpecial(string s)
    {
        ConstSet.inappSpecial = s;
    }
}
