/*
 * Runs one level of the game: Start reads the level argument ("L1" to "L10"), places the chosen
 * player vehicle at that level's start point, sets the time limit and queues an opening camera
 * shot and a start popup. Update counts the time limit down each frame and opens the fail panel at
 * zero. When the public Levelup flag is cleared, Update shows an interstitial ad, starts the win
 * panel and marks the level completed. Popups pause play by setting Time.timeScale to 0, and their
 * button handlers set it back to 1. Per-level data sits in inspector arrays indexed by level:
 * start points, spawned objects, camera positions, end characters and extra objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    private float yaxis;
    private float xaxis;
    private float zaxis;
    /// <summary>
    /// Per-level characters shown by actors. Start hides the first eight, so the array needs at
    /// least eight entries.
    /// </summary>
    public GameObject[] endchar ;
    /// <summary>
    /// Start hides the first ten, so the array needs at least ten entries. startlvlcam turns on
    /// indices 0 to 2 for every level plus a level-specific set, and DD turns on part of that set.
    /// </summary>
    public GameObject[] dummy;
    /// <summary>
    /// Camera object for the opening and closing shots. It is hidden except while startlvlcam or
    /// endlvlcam runs.
    /// </summary>
    public GameObject CAMS;
    /// <summary>
    /// campos index for the opening shot, set in Start: 0, 2, 4 … 14 for L1 to L8, while L9 and L10
    /// reuse 10 and 12.
    /// </summary>
    private int s;
    /// <summary>
    /// campos index for the closing shot. Start always sets it to s + 1, e.g. L3 gives s = 4 and e
    /// = 5.
    /// </summary>
    private int e;
    private VehicleCamera VehCam;
    private playerscript plyobj;
    public AudioClip suces;
    public AudioClip Fal;
    public AudioClip but;
    /// <summary>
    /// Per-level object groups. Start hides all of them and then activates only the current level's
    /// group.
    /// </summary>
    public GameObject[] spawnedObject;
    public GameObject[] rotCams;
    int TotalScore;
    public Text TotalscoreText;
    public int ScorePoints;
    public GameObject sucess, failer, paused, popup, startpopup;
    public Text countTxt ;
    public Text TimeLeft;
    public int m;
    /// <summary>
    /// Win trigger read by Update. Start sets it true; while it is false, Update runs the win
    /// sequence and sets it true again, so each clear gives one run.
    /// </summary>
    public bool Levelup;
    public bool XYZ;
    /// <summary>
    /// Start points. The player takes its position and only the y rotation from the entry for the
    /// level.
    /// </summary>
    public GameObject[] Dpostion;
    /// <summary>
    /// Selectable vehicles. Start hides all of them and keeps only the one at gameplay.count.
    /// </summary>
    public GameObject[] players;
    GameObject player;
    /// <summary>
    /// Camera placements, read in pairs per level: opening shot at index s, closing shot at index
    /// e.
    /// </summary>
    public GameObject[] campos;
    private float rot;
    private bool coort;
    public GameObject cam;
    /// <summary>
    /// Wait in seconds used by delay10. Start sets it to 2.
    /// </summary>
    private float ss;
    private bool rotation;
    /// <summary>
    /// Seconds left, counted down by Update. It stays 20 unless Start raises it for L4 and later
    /// levels.
    /// </summary>
    public float timeRe = 20f;
    public GameObject arrow;
    public InterstitialAdTest fbads;

    // Use this for initialization
    public void Start()
    {
        // The interstitial helper must exist in the scene, because the ad block below, Add2 and
        // Add5 call it.
        fbads = FindObjectOfType(typeof(InterstitialAdTest)) as InterstitialAdTest;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        #region Ads

        // Ad setup runs only on an Android device, not in the editor. It preloads interstitials so
        // the Add coroutines and the pause and restart buttons have ads ready.
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

                // The banner is hidden first and shown again by LoadAndShowBanner once AdManager
                // is initialised.
                AdManager.instance.HideBanner();
                AdManager.instance.Init(Adpack.AD_MOB_ID, AdManager.BannerPosition.TOP, false, Adpack.AD_MOB_INTERSTITIAL_ID);
                Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
                AdManager.instance.LoadInterstitial();
                AdManager.instance.LoadAndShowBanner();
                Heyzap.HZInterstitialAd.fetch("default");

                AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
                AppLovin.InitializeSdk();
                AppLovin.SetUnityAdListener(gameObject.name);
                AppLovin.PreloadInterstitial();

                fbads.LoadInterstitial();

            }

        #endregion

        #region auto assigning
        ///////////////////////////////////////// Reference objects /////////////////////////////////////////
        for (int i = 0; i < 10; i++)
        {
            // Indexes 0 to 9 directly, so a shorter dummy array throws here and the rest of Start
            // never runs.
            dummy[i].gameObject.SetActive(false);
        }
        CAMS.gameObject.SetActive(false);
        // VehCam must be found before the level branches below assign its target.
        VehCam = FindObjectOfType(typeof(VehicleCamera)) as VehicleCamera;
        for (int i = 0; i < 8; i++)
        {
            endchar[i].gameObject.SetActive(false);
        }
        // Fills the timer label at once with the default 20. Branches that raise timeRe take
        // effect on the label from the first Update.
        Setcount();
        popup.SetActive(false);
        startpopup.SetActive(false);
        sucess.SetActive(false);
        failer.SetActive(false);
        paused.SetActive(false);
        ss = 2f;
        SetscoreText();
        // Time.timeScale carries over between scene loads, so it is reset here because the pause
        // and end panels leave it at 0 when a scene is reloaded.
        Time.timeScale = 1;
        #endregion
        #region vars
        // Starts true so Update does not run the win sequence before anything clears it.
        Levelup = true;
        XYZ = false;

        for (int i = 0; i < spawnedObject.Length; i++)
        {
            spawnedObject[i].SetActive(false);
        }
        for (int i = 0; i < players.Length; i++)
        {
            players[i].gameObject.SetActive(false);
        }
        // gameplay.count picks the vehicle and must lie within the players range.
        player = players[gameplay.count];
        players[gameplay.count].gameObject.SetActive(true);
        #endregion
        #region lvl settings
        // Each level branch follows the same pattern: it sets s and e, starts the opening shot and
        // the start popup, activates the level's spawned group, and moves and aims the player.
        if (MadLevelManager.MadLevel.arguments == "L1")
        {
            s = 0;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            spawnedObject[0].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[0].transform.position;
            VehCam.target = player.gameObject.transform;
            e = 1;

            // Keeps the current x and z rotation and copies only the yaw, so the vehicle faces the
            // start point's direction without tilting.
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[0].transform.eulerAngles.y, player.transform.eulerAngles.z);
        }
        if (MadLevelManager.MadLevel.arguments == "L2")
        {
            s = 2;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            player.transform.position = Dpostion[1].transform.position;
            spawnedObject[1].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[1].transform.eulerAngles.y, player.transform.eulerAngles.z);
            VehCam.target = player.gameObject.transform;
            e = 3;
        }
        if (MadLevelManager.MadLevel.arguments == "L3")
        {
            s = 4;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            spawnedObject[2].gameObject.SetActive(true);

            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[2].transform.position;
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[2].transform.eulerAngles.y, player.transform.eulerAngles.z);
            VehCam.target = player.gameObject.transform;
            // Only L3 also queues the rate popup, which pauses play after 2 seconds.
            StartCoroutine(RateUs());
            e = 5;
        }
        if (MadLevelManager.MadLevel.arguments == "L4")
        {
            s = 6;
            // From L4 on the time limit is raised: 150 s for L4, 175 s for L5, 200 s for L6, L7,
            // L9 and L10, and 300 s for L8.
            timeRe = 150f;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[3].transform.eulerAngles.y, player.transform.eulerAngles.z);
            spawnedObject[3].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[3].transform.position;
            VehCam.target = player.gameObject.transform;
            e = 7;
        }
        if (MadLevelManager.MadLevel.arguments == "L5")
        {
            s = 8;
            timeRe = 175f;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[4].transform.position;
            spawnedObject[4].gameObject.SetActive(true);
            VehCam.target = player.gameObject.transform;
            e = 9;
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[4].transform.eulerAngles.y, player.transform.eulerAngles.z);
        }
        if (MadLevelManager.MadLevel.arguments == "L6")
        {
            s = 10;
            timeRe = 200f;
            StartCoroutine(startlvlcam(s));
            StartCoroutine(Spopup());
            timeRe = 200f;
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[5].transform.position;
            spawnedObject[5].gameObject.SetActive(true);
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[5].transform.eulerAngles.y, player.transform.eulerAngles.z);
            VehCam.target = player.gameObject.transform;
            e = 11;
            // The arrow is hidden only for L6 to L10.
            arrow.gameObject.SetActive(false);
        }
        if (MadLevelManager.MadLevel.arguments == "L7")
        {
            timeRe = 200f;
            s = 12;
            StartCoroutine(Spopup());
            StartCoroutine(startlvlcam(s));
            spawnedObject[6].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[6].transform.position;
            VehCam.target = player.gameObject.transform;
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[6].transform.eulerAngles.y, player.transform.eulerAngles.z);
            e = 13;
            arrow.gameObject.SetActive(false);
        }
        if (MadLevelManager.MadLevel.arguments == "L8")
        {
            timeRe = 300f;
            s = 14;
            StartCoroutine(Spopup());
            StartCoroutine(startlvlcam(s));
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[7].transform.eulerAngles.y, player.transform.eulerAngles.z);
            spawnedObject[7].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[7].transform.position;
            VehCam.target = player.gameObject.transform;
            e = 15;
            arrow.gameObject.SetActive(false);
        }
        if (MadLevelManager.MadLevel.arguments == "L9")
        {
            // L9 uses the same camera index, start point, spawned group, time limit and closing
            // index as L6.
            s = 10;
            StartCoroutine(startlvlcam(s));
            timeRe = 200f;
            StartCoroutine(Spopup());
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[5].transform.position;
            spawnedObject[5].gameObject.SetActive(true);
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[5].transform.eulerAngles.y, player.transform.eulerAngles.z);
            VehCam.target = player.gameObject.transform;
            e = 11;
            arrow.gameObject.SetActive(false);
        }
        if (MadLevelManager.MadLevel.arguments == "L10")
        {
            // L10 uses the same values as L7.
            timeRe = 200f;
            s = 12;
            StartCoroutine(Spopup());
            StartCoroutine(startlvlcam(s));
            spawnedObject[6].gameObject.SetActive(true);
            player.gameObject.SetActive(true);
            player.transform.position = Dpostion[6].transform.position;
            VehCam.target = player.gameObject.transform;
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, Dpostion[6].transform.eulerAngles.y, player.transform.eulerAngles.z);
            e = 13;
            arrow.gameObject.SetActive(false);
        }
        #endregion
    }
    /// <summary>
    /// Each Add coroutine waits 1.5 s of scaled time and shows an interstitial on Android devices
    /// only. This one tries Unity's Advertisement first and falls back to AdManager.
    /// </summary>
    IEnumerator Add1()
    {
        yield return new WaitForSeconds(1.5f);

        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                if (Advertisement.IsReady())
                    Advertisement.Show();
                else
                    AdManager.instance.ShowInterstitial();
            }

        Debug.Log("ad test");

    }
    /// <summary>
    /// Shows the interstitial preloaded through fbads in Start.
    /// </summary>
    IEnumerator Add2()
    {
        yield return new WaitForSeconds(1.5f);
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                fbads.ShowInterstitial();
            }
    }
    /// <summary>
    /// Falls back to AppLovin only if it has a preloaded interstitial; otherwise no ad is shown.
    /// </summary>
    IEnumerator Add3()
    {
        yield return new WaitForSeconds(1.5f);
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                if (Advertisement.IsReady())
                    Advertisement.Show();
                else if (AppLovin.HasPreloadedInterstitial())
                    AppLovin.ShowInterstitial();
            }

    }
    /// <summary>
    /// Falls back to the Heyzap interstitial fetched in Start.
    /// </summary>
    IEnumerator Add4()
    {
        yield return new WaitForSeconds(1.5f);
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                if (Advertisement.IsReady())
                    Advertisement.Show();
                else
                    Heyzap.HZInterstitialAd.Show();
            }
    }
    /// <summary>
    /// Shows the interstitial preloaded through fbads in Start.
    /// </summary>
    IEnumerator Add5()
    {
        yield return new WaitForSeconds(1.5f);
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {
                fbads.ShowInterstitial();
            }
    }
    // Update is called once per frame
    void Update()
    {
        Setcount();
        // Time.deltaTime is scaled, so the countdown stops while a popup holds timeScale at 0.
        timeRe -= Time.deltaTime;
        // The block below shows failer in the same frame, so this check starts failpanal only
        // once.
        if (timeRe <= 0 && !failer.activeSelf)
        {
            ali();
        }
        // Runs on every frame after time is up, so timeScale is set back to 0 even if a button
        // restores it, until the scene is reloaded.
        if (timeRe <= 0)
        {
            Time.timeScale = 0;
            failer.SetActive(true);
        }
        // Levels map to ad helpers in pairs: L1 and L6 use Add1, L2 and L7 Add2, L3 and L8 Add3,
        // L4 and L9 Add4, L5 and L10 Add5.
        if (MadLevelManager.MadLevel.arguments == "L1")
        {
            if (!Levelup)
            {
                StartCoroutine(Add1());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;

            }
        }
        if (MadLevelManager.MadLevel.arguments == "L2")
        {
            if (!Levelup)
            {
                StartCoroutine(Add2());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L3")
        {
            if (!Levelup)
            {
                StartCoroutine(Add3());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L4")
        {
            if (!Levelup)
            {
                StartCoroutine(Add4());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L5")
        {
            if (!Levelup)
            {
                StartCoroutine(Add5());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L6")
        {
            if (!Levelup)
            {
                StartCoroutine(Add1());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L7")
        {
            if (!Levelup)
            {
                StartCoroutine(Add2());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L8")
        {
            if (!Levelup)
            {
                StartCoroutine(Add3());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L9")
        {
            if (!Levelup)
            {
                StartCoroutine(Add4());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }
        if (MadLevelManager.MadLevel.arguments == "L10")
        {
            if (!Levelup)
            {
                StartCoroutine(Add5());
                StartCoroutine(Winpanal());
                MarkLevelCompleted();
                Levelup = true;
            }
        }

    }
    /// <summary>
    /// Shows the end character for the current level. L9 and L10 reuse entries 5 and 6, matching
    /// their reuse of L6 and L7 in Start.
    /// </summary>
    public void actors()
    {
        if (MadLevelManager.MadLevel.arguments == "L1")
        {
            endchar[0].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L2")
        {
            endchar[1].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L3")
        {
            endchar[2].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L4")
        {
            endchar[3].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L5")
        {
            endchar[4].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L6")
        {
            endchar[5].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L7")
        {
            endchar[6].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L8")
        {
            endchar[7].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L9")
        {
            endchar[5].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L10")
        {
            endchar[6].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Stores the current level as completed in the MadLevelManager profile.
    /// </summary>
    public void MarkLevelCompleted()
    {
        print("Mark");
        MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
    }
    public void SetscoreText()
    {
    }
    public void Updatescore(int scr)
    {
    }
    /// <summary>
    /// "F0" rounds to whole seconds after a leading space, e.g. 19.6 shows as " 20".
    /// </summary>
    public void Setcount()
    {
        TimeLeft.text = " " + timeRe.ToString("F0");
    }
    /// <summary>
    /// Entry point for failing the level: starts the fail sound and panel.
    /// </summary>
    public void ali()
    {
        StartCoroutine(failpanal());
    }
    /// <summary>
    /// Waits 2 s of scaled time, then pauses behind the rate popup. While it is paused, Spopup's
    /// scaled 6 s wait also halts; after OkPopup it continues with the remaining 4 s.
    /// </summary>
    IEnumerator RateUs()
    {
        yield return new WaitForSeconds(2f);
        popup.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Closes the rate popup and resumes play.
    /// </summary>
    public void OkPopup()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        popup.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Shows the start popup 6 s of scaled time after Start and pauses play until Startpopup is
    /// pressed.
    /// </summary>
    IEnumerator Spopup()
    {
        yield return new WaitForSeconds(6f);
        startpopup.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Shows a Chartboost interstitial, closes the start popup and resumes play.
    /// </summary>
    public void Startpopup()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
        startpopup.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// The sound plays at once and the panel follows after 1 s of scaled time. On a timeout, Update
    /// has already shown failer and paused.
    /// </summary>
    public IEnumerator failpanal()
    {
        GetComponent<AudioSource>().PlayOneShot(Fal, 0.9f);
        yield return new WaitForSeconds(1f);
        failer.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Sets rotation true for an 8 s scaled wait, then shows the success panel, pauses, and clears
    /// rotation.
    /// </summary>
    IEnumerator Winpanal()
    {
        rotation = true;
        yield return new WaitForSeconds(8f);
        sucess.SetActive(true);
        Time.timeScale = 0;
        rotation = false;
    }
    /// <summary>
    /// Same as Winpanal, but waits ss seconds (2 as set in Start).
    /// </summary>
    IEnumerator delay10()
    {
        rotation = true;
        yield return new WaitForSeconds(ss);
        sucess.SetActive(true);
        Time.timeScale = 0;
        rotation = false;
    }
    /// <summary>
    /// Places CAMS at campos[s] and copies its Euler angles, keeps it for 5 s, then hides it and
    /// turns on dummies 0 to 2 plus the level's set. For example, L4 adds 3 and 5, and L5 adds 4, 5
    /// and 9.
    /// </summary>
    IEnumerator startlvlcam(int a)
    {
        CAMS.gameObject.SetActive(true);
        CAMS.transform.position = campos[s].transform.position;
        xaxis = campos[s].transform.eulerAngles.x;
        yaxis = campos[s].transform.eulerAngles.y;
        zaxis = campos[s].transform.eulerAngles.z;
        CAMS.transform.localEulerAngles = new Vector3(xaxis, yaxis, zaxis);
        yield return new WaitForSeconds(5f);
        CAMS.gameObject.SetActive(false);
        dummy[0].gameObject.SetActive(true);
        dummy[1].gameObject.SetActive(true);
        dummy[2].gameObject.SetActive(true);
        if (MadLevelManager.MadLevel.arguments == "L1")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L2")
        {
            dummy[5].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L3")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L4")
        {
            dummy[3].gameObject.SetActive(true);
            dummy[5].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L5")
        {
            dummy[4].gameObject.SetActive(true);
            dummy[9].gameObject.SetActive(true);
            dummy[5].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L6")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L9")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L7")
        {
            dummy[3].gameObject.SetActive(true);
            dummy[4].gameObject.SetActive(true);
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L8")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L10")
        {
            dummy[3].gameObject.SetActive(true);
            dummy[4].gameObject.SetActive(true);
            dummy[9].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Turns on the same level-specific dummy as startlvlcam, but only for L1 and L2. Other levels
    /// do nothing here.
    /// </summary>
    public void DD()
    {
        if (MadLevelManager.MadLevel.arguments == "L1")
        {
            dummy[9].gameObject.SetActive(true);
        }
        if (MadLevelManager.MadLevel.arguments == "L2")
        {
            dummy[5].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Closing shot: places CAMS at campos[e] with its Euler angles for 5 s of scaled time, then
    /// hides it.
    /// </summary>
    public IEnumerator endlvlcam(int b)
    {

        CAMS.gameObject.SetActive(true);
        CAMS.transform.position = campos[e].transform.position;
        xaxis = campos[e].transform.eulerAngles.x;
        yaxis = campos[e].transform.eulerAngles.y;
        zaxis = campos[e].transform.eulerAngles.z;
        CAMS.transform.localEulerAngles = new Vector3(xaxis, yaxis, zaxis);
        yield return new WaitForSeconds(5f);
        CAMS.gameObject.SetActive(false);
    }
    public void updateCount(int a)
    {
    }
    /// <summary>
    /// Adds b to the public running total m; a negative b lowers it.
    /// </summary>
    public void updateTarget(int b)
    {
        m = m + b;
    }
    /// <summary>
    /// Hides the banner before loading the main menu scene.
    /// </summary>
    public void MainManu()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        AdManager.instance.HideBanner();

        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Loads the MadLevel scene.
    /// </summary>
    public void Next()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        Application.LoadLevel("MadLevel");
    }
    /// <summary>
    /// Shows an interstitial before reloading the current scene by index. Unlike the other ad
    /// calls, this one is not limited to Android devices.
    /// </summary>
    public void Restart()
    {
        if (AppLovin.HasPreloadedInterstitial())
            AppLovin.ShowInterstitial();
        else
        Heyzap.HZInterstitialAd.Show();
        Application.LoadLevel(Application.loadedLevel);
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
    }
    /// <summary>
    /// Closes the pause panel and resumes play.
    /// </summary>
    public void Resume()
    {
        paused.SetActive(false);
        Time.timeScale = 1;
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
    }
    /// <summary>
    /// Opens the store page built from Adpack.PACKAGE_NAME.
    /// </summary>
    public void Rate()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        Application.OpenURL("market://details?id=" + Adpack.PACKAGE_NAME);
    }
    /// <summary>
    /// Pause button: on Android devices it shows an interstitial, preferring Heyzap when one is
    /// available, then shows the pause panel and stops time.
    /// </summary>
    public void Pued()
    {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        if (Application.platform == RuntimePlatform.Android)
            if (!Application.isEditor)
            {


                if (Heyzap.HZInterstitialAd.IsAvailable())
                    Heyzap.HZInterstitialAd.Show();
                else
                    AdManager.instance.ShowInterstitial();
            }
        paused.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Starts the closing camera shot for the current level's e index.
    /// </summary>
    public void butt()
    {
        StartCoroutine(endlvlcam(e));
    }
}
