/*
 * Schedules the pet's local reminders by calling Java methods on the current Android activity.
 * ScheduleNotifications always cancels what is pending first. When both notification flags allow
 * it, it stores the per-need delays in seconds and schedules one room reminder, a sickness
 * reminder, a seven-day reminder and two tooth-brushing reminders. Room reminders go through
 * ZakaziFinalnuNotifikaciju, which moves the time past a stored quiet period and then out of night
 * hours. The other reminders use ZakaziFinalnuNotifikacijuBezUslova, which only enforces a 60
 * second minimum. SetNotifTexts must be called first, because every reminder takes its text from
 * the stored array by index.
 */
using UnityEngine;
using System;
using ArabicSupport;


public class ControlNotifications : MonoBehaviour
{

    private bool _isSleeping;
    /// <summary>
    /// Delays in seconds until each need comes due, as passed to ScheduleNotifications; the room
    /// methods copy them and clamp their copies before use.
    /// </summary>
    private int _tNotifBedroomSleeping;
    private int _tNotifBedroomNotSleeping;
    private int _tNotifLiving;
    private int _tNotifKitchen;
    private int _tNotifBathroom;
    private int _tNotifDirty;
    private int _tNotifSick;

    /// <summary>
    /// Reminder texts indexed by notifId; the indices used below run from 0 to 22, so the array has
    /// exactly 23 slots, and each slot is null until SetNotifTexts fills it.
    /// </summary>
    private string[] _notifTexts = new string[23];

    public void ScheduleNotifications(bool isSleeping, int tNotifBedroomSleeping,
        int tNotifBedroomNotSleeping, int tNotifLiving, int tNotifKitchen, int tNotifBathroom,
        int tNotifDirty, int tNotifSick)
    {
        // Cancelling before the flag check means a call made with notifications turned off still
        // clears everything scheduled earlier.
        CancelNotifications();

        // Both flags must be true; otherwise nothing is stored or scheduled and the earlier
        // reminders stay cancelled.
        if (Comunication.moguNotifikacije && ConstSet.notificationOn)
        {
            _isSleeping = isSleeping;
            _tNotifBedroomSleeping = tNotifBedroomSleeping;
            _tNotifBedroomNotSleeping = tNotifBedroomNotSleeping;
            _tNotifLiving = tNotifLiving;
            _tNotifKitchen = tNotifKitchen;
            _tNotifBathroom = tNotifBathroom;
            _tNotifDirty = tNotifDirty;
            _tNotifSick = tNotifSick;

            Debug.Log("*********************************************");
            Debug.Log("bedroom sleeping : " + _tNotifBedroomSleeping);
            Debug.Log("*********************************************");

            // Runs only after every field is assigned, because each scheduling method reads these
            // fields rather than taking parameters.
            ZakaziSveNotifikacije();
        }
    }


    /// <summary>
    /// Calls the Java method CancelNotifications on the running Android activity; the using blocks
    /// release both JNI references once the call returns.
    /// </summary>
    public void CancelNotifications()
    {
        //cancelujemo sve lokalne (do sledeceg ulaska)
        using (AndroidJavaClass unityPlayerClass =
            new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity =
                unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("CancelNotifications");
            }
        }
    }

    public void SetNotifTexts(string[] notifTexts)
    {
        // Copies element by element into the fixed 23-slot array: a longer input throws
        // IndexOutOfRangeException, and a shorter one leaves the remaining slots unchanged.
        for (int i = 0; i < notifTexts.Length; ++i)
        {
            _notifTexts[i] = notifTexts[i];
        }
    }



    //* * * * * * * * * * * * * * * * * * * * *
    //*    PRIVATNE METODE
    //* * * * * * * * * * * * * * * * * * * * *

    private void ZakaziSveNotifikacije()
    {
        // Exactly one room reminder is scheduled with id 100, then sickness with 105, the weekly
        // message with 101 and tooth brushing with 120 and 121, so the reminder groups use
        // different ids.
        ZakaziNotifikacije();
        ZakaziNotifikacijuBolestan();
        ZakaziNotifikacijuZaSedamDana();
        ZakaziNotifikacijuStvari();
        ZakaziNotifikacijeZaPranjeZuba();
    }

    /// <summary>
    /// Sends a reminder after a fixed delay, with no quiet-period or night-hour shifting; it is
    /// used for sickness, the weekly message and tooth brushing.
    /// </summary>
    private void ZakaziFinalnuNotifikacijuBezUslova(int notifId, int zaKojeVreme, 
        int idNotifikacije)
    {
        //ukoliko ima manje od 60 sekundi stavljamo tacno 60sec
        if (zaKojeVreme < 60)
            zaKojeVreme = 60;


        string tekst;

        string jezik = PlayerPrefs.GetString("language", "Engleski");

        // notifId indexes _notifTexts directly, so it must be below 23, and the text is null if
        // SetNotifTexts has not filled that slot.
        tekst = _notifTexts[notifId];

        // Only the exact stored value Arapski sends the text through ArabicFixer.Fix; any other
        // language, including the Engleski default, uses the text as stored.
        if (jezik == "Arapski")
            tekst = ArabicFixer.Fix(tekst);


        Debug.Log("ZakazujeBezUslova: " + tekst + " sa id:" + idNotifikacije + " za: " + zaKojeVreme);

        using (AndroidJavaClass unityPlayerClass =
            new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity =
                unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Passes the text, the notification id and the delay in seconds to the activity's
                // NotifikacijaStandardna Java method.
                activity.Call("NotifikacijaStandardna", tekst, idNotifikacije, zaKojeVreme);
            }
        }
    }

    /// <summary>
    /// Schedules a room reminder. VratiVremeNotifikacije turns the delay into a date, applying the
    /// quiet period and recording the date. That date is then moved out of night hours, and the
    /// delay actually sent is recomputed from it.
    /// </summary>
    private void ZakaziFinalnuNotifikaciju(int notifId, int zaKojeVreme, int idNotifikacije)
    {
        //ukoliko ima manje od 60 sekundi stavljamo tacno 60sec
        if (zaKojeVreme < 60)
            zaKojeVreme = 60;


        string tekst;

        string jezik = PlayerPrefs.GetString("language", "Engleski");

        tekst = _notifTexts[notifId];

        if (jezik == "Arapski")
            tekst = ArabicFixer.Fix(tekst);

        //pravimo najranije vreme u koj ce da stigne notifikacija
        DateTime temp = VratiVremeNotifikacije(zaKojeVreme);

        // Times from 22:00 on are moved forward by nine hours, then up to hour 9 of that next
        // morning, e.g. 22:40 becomes 09:40. Times before 09:00 are moved up to hour 9 with the
        // minutes kept, e.g. 06:40 becomes 09:40.
        if (temp.Hour > 21)
        {
            temp = temp.AddHours(9);
            temp = temp.AddHours(9 - temp.Hour);
        }
        //ukoliko je ispod 9 ujutru
        else if (temp.Hour < 9)
            temp = temp.AddHours(9 - temp.Hour); //postavljamo od pocetka dana

        // The delay sent to Android runs from the current time to the shifted date, truncated to
        // whole seconds.
        int vremeZakazivanja = (int)temp.Subtract(DateTime.Now).TotalSeconds;

        using (AndroidJavaClass unityPlayerClass =
            new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity =
                unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("NotifikacijaStandardna", tekst, idNotifikacije, vremeZakazivanja);
            }
        }
    }


    /// <summary>
    /// Turns a delay in seconds into the reminder date while respecting the date stored under
    /// ZabranaNotifikacije. It always writes the chosen date to VremeNotifikacije as a ToBinary
    /// string. Because each call overwrites that key, the result of one call changes the comparison
    /// made by the next.
    /// </summary>
    private DateTime VratiVremeNotifikacije(int zaKojeVreme)
    {
        DateTime vreme;

        //prvo ulazenje u igru

        if (!PlayerPrefs.HasKey("ZabranaNotifikacije"))
        {
            Debug.Log("nema zabranu (prvi put)");

            DateTime novoVreme = DateTime.Now.AddSeconds(zaKojeVreme + 3600);
            DateTime vremeZakazivanja = DateTime.Now.AddSeconds(zaKojeVreme);
            
            Debug.Log("Vreme Ulaza je " + vremeZakazivanja);

            vreme = vremeZakazivanja;
            // With no ZabranaNotifikacije key stored, the reminder is simply now plus the delay.
            PlayerPrefs.SetString("VremeNotifikacije", vremeZakazivanja.ToBinary().ToString());
        }
        else
        {
           Debug.Log("ima zabranu ");

            // Stored dates are DateTime.ToBinary values saved as strings; a missing key falls back
            // to the current time.
            long temp = Convert.ToInt64(PlayerPrefs.GetString("ZabranaNotifikacije", DateTime.Now.ToBinary().ToString()));

            DateTime datumZabrane = DateTime.FromBinary(temp);

            TimeSpan nula = new TimeSpan(0);

            long tempVremeUlazaNotifikacije = Convert.ToInt64(PlayerPrefs.GetString("VremeUlazaNotifikacije", DateTime.Now.ToBinary().ToString()));

            DateTime vremeUlazaNotifikacije = DateTime.FromBinary(tempVremeUlazaNotifikacije);

            long tempNotifikacijaVreme = Convert.ToInt64(PlayerPrefs.GetString("VremeNotifikacije", DateTime.Now.ToBinary().ToString()));

            DateTime notifikacijaVreme = DateTime.FromBinary(tempNotifikacijaVreme);

            // The raw binary values are compared directly: if the stored entry time is below the
            // last recorded reminder time, the delay is used unchanged.
            if (tempVremeUlazaNotifikacije < tempNotifikacijaVreme)
            {
                Debug.Log("ima zabranu  zakazivanje pre notifikacije");
                DateTime novoVreme = DateTime.Now.AddSeconds(zaKojeVreme + 3600);
                DateTime vremeZakazivanja = DateTime.Now.AddSeconds(zaKojeVreme);

                vreme = vremeZakazivanja;
                PlayerPrefs.SetString("VremeNotifikacije", vremeZakazivanja.ToBinary().ToString());

            }
            else
            {
                Debug.Log("ima zabranu  zakazivanje posle notifikacije");

                // A negative result of the ban date minus the target date means the quiet period
                // ends before the reminder would fire, so the plain delay is kept; otherwise the
                // reminder moves to the ban date itself. Example: with the ban ending in 2 h, a 1
                // h delay gives the ban date, and a 3 h delay gives now plus 3 h.
                if (datumZabrane.Subtract(DateTime.Now.AddSeconds(zaKojeVreme)) < nula)
                {
                    Debug.Log("ima zabranu  zakazivanje posle zabrane");

                    DateTime novoVreme = DateTime.Now.AddSeconds(zaKojeVreme + 3600);
                    DateTime vremeZakazivanja = DateTime.Now.AddSeconds(zaKojeVreme);

                    vreme = vremeZakazivanja;
                    PlayerPrefs.SetString("VremeNotifikacije", vremeZakazivanja.ToBinary().ToString());
                }
                else
                {
                    //pomeramo notifikaciju do zabrane
                    Debug.Log("ima zabranu  zakazivanje pre zabrane");

                    DateTime novoVreme = datumZabrane.AddSeconds(3600);
                    DateTime vremeZakazivanja = datumZabrane;

                    vreme = vremeZakazivanja;
                    PlayerPrefs.SetString("VremeNotifikacije", vremeZakazivanja.ToBinary().ToString());
                }
            }
        }
        return vreme;

    }

    /// <summary>
    /// Picks a single room reminder. While ConstSet.isSleeping is set, only the sleeping-bedroom
    /// reminder is scheduled; otherwise it picks the need with the smallest delay.
    /// </summary>
    private void ZakaziNotifikacije()
    {
        if (ConstSet.isSleeping)
        {
            ZakaziNotifikacijuSpavacaSobaSpava();
        }
        else
        {
            int tNotifBedroomNotSleeping = _tNotifBedroomNotSleeping;
            int tNotifLiving = _tNotifLiving;
            int tNotifKitchen = _tNotifKitchen;
            int tNotifBathroom = _tNotifBathroom;
            int tNotifDirty = _tNotifDirty;


            // Negative delays count as 0 for this comparison only; the chosen room method clamps
            // its own copy again.
            if (tNotifBedroomNotSleeping < 0)
                tNotifBedroomNotSleeping = 0;
            if (tNotifLiving < 0)
                tNotifLiving = 0;
            if (tNotifKitchen < 0)
                tNotifKitchen = 0;
            if (tNotifBathroom < 0)
                tNotifBathroom = 0;
            if (tNotifDirty < 0)
                tNotifDirty = 0;

            // Ties go to the first branch, in the order bedroom, kitchen, bathroom, living room,
            // dirty; e.g. bedroom 500, kitchen 300 and bathroom 300 selects the kitchen. One
            // branch always matches, since the smallest value passes its own test.
            if (tNotifBedroomNotSleeping <= tNotifLiving && tNotifBedroomNotSleeping <= tNotifKitchen && tNotifBedroomNotSleeping <= tNotifBathroom && tNotifBedroomNotSleeping <= tNotifDirty)
            {
                ZakaziNotifikacijuSpavacaSobaNeSpava();
            }
            else if (tNotifKitchen <= tNotifBedroomNotSleeping && tNotifKitchen <= tNotifLiving && tNotifKitchen <= tNotifBathroom && tNotifKitchen <= tNotifDirty)
            {
                ZakaziNotifikacijuKuhinja();
            }
            else if (tNotifBathroom <= tNotifBedroomNotSleeping && tNotifBathroom <= tNotifLiving && tNotifBathroom <= tNotifKitchen && tNotifBathroom <= tNotifDirty)
            {
                ZakaziNotifikacijuKupatilo();
            }
            else if (tNotifLiving <= tNotifBedroomNotSleeping && tNotifLiving <= tNotifBathroom && tNotifLiving <= tNotifKitchen && tNotifLiving <= tNotifDirty)
            {
                ZakaziNotifikacijuDnevnaSoba();
            }
            else if (tNotifDirty <= tNotifBedroomNotSleeping && tNotifDirty <= tNotifBathroom && tNotifDirty <= tNotifKitchen && tNotifDirty <= tNotifLiving)
            {
                ZakaziNotifikacijuKadJePrljav();
            }
        }
    }

    private void ZakaziNotifikacijuBolestan()
    {
        int tNotifSick = _tNotifSick;

        // Sickness uses text 12 and id 105 with no night shifting; a delay under 60 s, including a
        // negative one, becomes 60 s.
        ZakaziFinalnuNotifikacijuBezUslova(12, tNotifSick, 105);
    }

    private void ZakaziNotifikacijuKadJePrljav()
    {
        int tNotifDirty = _tNotifDirty;
        if (tNotifDirty < 0)
            tNotifDirty = 0;

        // The night test adds whole hours of delay (integer division) to the current hour and reads
        // that hour of the day. At 20:xx a 2 h delay gives 22 and is shifted, and at 08:xx a 20 h
        // delay gives 04:xx tomorrow and is shifted to 09:00 tomorrow.
        int timeNow = System.DateTime.Now.Hour;


        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena
        if ((timeNow + tNotifDirty / 3600) % 24 >= 22 || (timeNow + tNotifDirty / 3600) % 24 <= 8)
        {
            if (timeNow + tNotifDirty / 3600 < 9)
            {
                // Seconds left until 09:00 today, counted from the current hour, minute and
                // second.
                tNotifDirty = 9*3600 - (timeNow*3600 + DateTime.Now.Minute*60 + DateTime.Now.Second); //9 je sat probudjenja
            }
            else
            {
                // Seconds until 09:00 tomorrow: e.g. at 23:30:00 this is 86400 + 32400 − 84600 =
                // 34200 s, which is 9.5 hours.
                tNotifDirty = 24*3600 + 9 * 3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second); //9 je pocetak dana    
            }
        }


        // The dirty reminder uses text 5, which is also one of the living-room texts, and the
        // shared room id 100.
        ZakaziFinalnuNotifikaciju(5, tNotifDirty, 100);

    }

    /// <summary>
    /// A negative delay is left as it is here and is later raised to 60 s by
    /// ZakaziFinalnuNotifikaciju.
    /// </summary>
    private void ZakaziNotifikacijuSpavacaSobaSpava()
    {
        int tNotifBedroomSleeping = _tNotifBedroomSleeping;
        int timeNow = System.DateTime.Now.Hour;

        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena

        if ((timeNow + tNotifBedroomSleeping / 3600) % 24 >= 22 || (timeNow + tNotifBedroomSleeping / 3600) % 24 <= 8)
        {
            if (timeNow + tNotifBedroomSleeping / 3600 < 9)
            {
                //9 je sat probudjenja
                tNotifBedroomSleeping =(9*3600) - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                //9 je sat probudjenja , prebacujemo na ceo dan
                tNotifBedroomSleeping = 24 * 3600 + ( 9 * 3600) - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
        }
        
      
        // Text 9 is the sleeping-pet reminder; the night rule above is the same as in the other
        // room methods.
        ZakaziFinalnuNotifikaciju(9, tNotifBedroomSleeping, 100);
    }

    private void ZakaziNotifikacijuSpavacaSobaNeSpava()
    {
        int tNotifBedroomNotSleeping = _tNotifBedroomNotSleeping;
        if (tNotifBedroomNotSleeping < 0)
            tNotifBedroomNotSleeping = 0;
    

        int timeNow = System.DateTime.Now.Hour;



        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena
        if ((timeNow + tNotifBedroomNotSleeping / 3600) % 24 >= 22 || (timeNow + tNotifBedroomNotSleeping / 3600) % 24 <= 8)
        {
            if (timeNow + tNotifBedroomNotSleeping / 3600 < 9)
            {
                //9 je sat probudjenja
                tNotifBedroomNotSleeping = 9*3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                //9 je sat probudjenja , prebacujemo na ceo dan
                tNotifBedroomNotSleeping = 24*3600 + 9 * 3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
        }

        // Text 10 with the shared room id 100, after the same night rule as the other rooms.
        ZakaziFinalnuNotifikaciju(10, tNotifBedroomNotSleeping, 100);
    }

    private void ZakaziNotifikacijuKuhinja()
    {
        int tNotifKitchen = _tNotifKitchen;
        if (tNotifKitchen < 0)
            tNotifKitchen = 0;


        int timeNow = System.DateTime.Now.Hour;


        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena
        if ((timeNow + tNotifKitchen / 3600) % 24 >= 22 || (timeNow + tNotifKitchen / 3600) % 24 <= 8)
        {
            if (timeNow + tNotifKitchen / 3600 < 9)
            {
                //9 je sat probudjenja
                tNotifKitchen = 9*3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                //9 je sat probudjenja
                tNotifKitchen = 24*3600 + 9 * 3600- (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
        }


        // Random.Range with int bounds excludes the maximum, so this picks text 1 or text 8 with
        // equal chance.
        int randIndex = UnityEngine.Random.Range(0, 2);
        if (randIndex == 0)
            ZakaziFinalnuNotifikaciju(1, tNotifKitchen, 100);
        else if(randIndex==1)
            ZakaziFinalnuNotifikaciju(8, tNotifKitchen, 100);
    }

    private void ZakaziNotifikacijuKupatilo()
    {
        int tNotifBathroom = _tNotifBathroom;
        if (tNotifBathroom < 0)
            tNotifBathroom = 0;

        int timeNow = System.DateTime.Now.Hour;


        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena
        if ((timeNow + tNotifBathroom / 3600) % 24 >= 22 || (timeNow + tNotifBathroom / 3600) % 24 <= 8)
        {
            if(timeNow + tNotifBathroom / 3600 < 9)
            { 
                //9 je sat probudjenja
                tNotifBathroom = 9*3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                //9 je sat probudjenja
                tNotifBathroom = 24*3600 + 9 * 3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
        }

        // Text 11 with the shared room id 100.
        ZakaziFinalnuNotifikaciju(11, tNotifBathroom, 100);
    }

    private void ZakaziNotifikacijuDnevnaSoba()
    {
        int tNotifLiving = _tNotifLiving;
        if (tNotifLiving < 0)
            tNotifLiving = 0;

        int timeNow = System.DateTime.Now.Hour;


        //ukoliko vreme preklapa ove uslove onda vreme postavljamo od odredjenog vremena
        if ((timeNow + tNotifLiving / 3600) % 24 >= 22 || (timeNow + tNotifLiving / 3600) % 24 <= 8)
        {
            if (timeNow + tNotifLiving / 3600 < 9)
            {
                //9 je sat probudjenja
                tNotifLiving = 9*3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                //9 je sat probudjenja
                tNotifLiving = 24*3600 + 9 * 3600 - (timeNow * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
        }
        

        // Picks one of texts 0, 5, 6 or 7 with equal chance, since the maximum 4 is excluded.
        int randIndex = UnityEngine.Random.Range(0, 4);
        if (randIndex == 0)
            ZakaziFinalnuNotifikaciju(0, tNotifLiving, 100);
        else if (randIndex == 1)
            ZakaziFinalnuNotifikaciju(5, tNotifLiving, 100);
        else if (randIndex == 2)
            ZakaziFinalnuNotifikaciju(6, tNotifLiving, 100);
        else if (randIndex == 3)
            ZakaziFinalnuNotifikaciju(7, tNotifLiving, 100);
    }

    private void ZakaziNotifikacijuStvari()
    {
    }

    /// <summary>
    /// The weekly reminder fires after 604800 seconds with text 2, 4 or 3 picked at random and id
    /// 101, without quiet-period or night shifting.
    /// </summary>
    private void ZakaziNotifikacijuZaSedamDana()
    {
        int tNotif7Dana = 7 * 24 * 3600; //7 dana
        int randIndex = UnityEngine.Random.Range(0, 3);
        if (randIndex == 0)
            ZakaziFinalnuNotifikacijuBezUslova(2, tNotif7Dana, 101);
        else if (randIndex == 1)
            ZakaziFinalnuNotifikacijuBezUslova(4, tNotif7Dana, 101);
        else if (randIndex == 2)
            ZakaziFinalnuNotifikacijuBezUslova(3, tNotif7Dana, 101);
    }

    /// <summary>
    /// Schedules a morning reminder (id 120, text from niz_1) for the next 08:00 and an evening
    /// reminder (id 121, text from niz_2) for 20:00; the current hour decides which day each falls
    /// on.
    /// </summary>
    private void ZakaziNotifikacijeZaPranjeZuba()
    {

        int[] niz_1 = { 19, 20, 22 };
        int[] niz_2 = { 19, 20, 21, 22 };

        // From 21:00 both times are tomorrow; e.g. at 22:00 the delays are 10 h and 22 h.
        if(System.DateTime.Now.Hour>20){

            DateTime sutraPocDan = System.DateTime.Today.AddDays(1).AddHours(8);
            DateTime sutraKrajDana = System.DateTime.Today.AddDays(1).AddHours(20);

            TimeSpan vremeDoSutrapocetakDana = sutraPocDan - System.DateTime.Now;
            TimeSpan vremeDoSutrapocetakKraja = sutraKrajDana - System.DateTime.Now;

            ZakaziFinalnuNotifikacijuBezUslova(niz_1[UnityEngine.Random.Range(0, niz_1.Length)],(int)vremeDoSutrapocetakDana.TotalSeconds, 120);
            ZakaziFinalnuNotifikacijuBezUslova(niz_2[UnityEngine.Random.Range(0, niz_2.Length)], (int)vremeDoSutrapocetakKraja.TotalSeconds,121);

        }else if(System.DateTime.Now.Hour>8){

            // From 09:00 to 20:59 the morning reminder is tomorrow and the evening one today; at
            // 20:xx today's 20:00 has already passed, so its negative delay is raised to 60 s.
            DateTime sutraPocDan = System.DateTime.Today.AddDays(1).AddHours(8);
            DateTime sutraKrajDana = System.DateTime.Today.AddHours(20);

            TimeSpan vremeDoSutrapocetakDana = sutraPocDan - System.DateTime.Now;
            TimeSpan vremeDoSutrapocetakKraja = sutraKrajDana - System.DateTime.Now;

            ZakaziFinalnuNotifikacijuBezUslova(niz_1[UnityEngine.Random.Range(0, niz_1.Length)], (int)vremeDoSutrapocetakDana.TotalSeconds, 120);
            ZakaziFinalnuNotifikacijuBezUslova(niz_2[UnityEngine.Random.Range(0, niz_2.Length)], (int)vremeDoSutrapocetakKraja.TotalSeconds, 121);

        }else{

            // Up to 08:59 both times are today; at 08:xx the morning delay is negative and also
            // becomes 60 s.
            DateTime sutraPocDan = System.DateTime.Today.AddHours(8);
            DateTime sutraKrajDana = System.DateTime.Today.AddHours(20);


            TimeSpan vremeDoSutrapocetakDana = sutraPocDan - System.DateTime.Now;
            TimeSpan vremeDoSutrapocetakKraja = sutraKrajDana - System.DateTime.Now;

            ZakaziFinalnuNotifikacijuBezUslova(niz_1[UnityEngine.Random.Range(0, niz_1.Length)], (int)vremeDoSutrapocetakDana.TotalSeconds, 120);
            ZakaziFinalnuNotifikacijuBezUslova(niz_2[UnityEngine.Random.Range(0, niz_2.Length)], (int)vremeDoSutrapocetakKraja.TotalSeconds, 121);
        }

    }

}
