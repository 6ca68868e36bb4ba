// Plain stand-ins for the six ad services that GameManager calls: Unity Ads, AdMob's AdManager,
// Heyzap, AppLovin, Chartboost and Facebook's InterstitialAdTest. Ad services are not rebuilt here: no
// network, no ids checked, nothing paid. Every call logs one line that names the service and what it
// did. An interstitial is ready only after that service's own initialise, load, fetch or preload
// call, and showing it uses it up; showing with nothing loaded shows nothing and says so.
using UnityEngine;

/// <summary>
/// One service's interstitial and log, as each stand-in below keeps them.
/// </summary>
class StandInInterstitial
{
    readonly string service;
    bool ready;

    public StandInInterstitial(string service)
    {
        this.service = service;
    }

    public void Log(string what)
    {
        Debug.Log(service + ": " + what);
    }

    public void Load(string what)
    {
        ready = true;
        Log(what + ", interstitial ready");
    }

    public bool Ready(string what)
    {
        Log(what + " " + ready);
        return ready;
    }

    public void Show()
    {
        Log(ready ? "showed interstitial" : "no interstitial loaded, showed nothing");
        ready = false;
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly StandInInterstitial ad = new StandInInterstitial("Unity Ads");

        public static void Initialize(string gameId)
        {
            ad.Load("initialized");
        }

        public static bool IsReady()
        {
            return ad.Ready("IsReady");
        }

        public static void Show()
        {
            ad.Show();
        }
    }
}

public class AdManager
{
    public enum BannerPosition
    {
        TOP
    }

    /// <summary>
    /// There with no scene object, as MainManu needs it on every platform.
    /// </summary>
    public static readonly AdManager instance = new AdManager();
    readonly StandInInterstitial ad = new StandInInterstitial("AdManager");

    public void Init(string appId, BannerPosition position, bool testing, string interstitialId)
    {
        ad.Log("initialized, banner at " + position);
    }

    public void HideBanner()
    {
        ad.Log("banner hidden");
    }

    public void LoadInterstitial()
    {
        ad.Load("loaded");
    }

    public void LoadAndShowBanner()
    {
        ad.Log("banner shown");
    }

    public void ShowInterstitial()
    {
        ad.Show();
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags)
        {
            HZInterstitialAd.ad.Log("started");
        }
    }

    public static class HZInterstitialAd
    {
        internal static readonly StandInInterstitial ad = new StandInInterstitial("Heyzap");

        public static void fetch(string tag)
        {
            ad.Load("fetched " + tag);
        }

        public static bool IsAvailable()
        {
            return ad.Ready("IsAvailable");
        }

        public static void Show()
        {
            ad.Show();
        }
    }
}

public static class AppLovin
{
    static readonly StandInInterstitial ad = new StandInInterstitial("AppLovin");

    public static void SetSdkKey(string key)
    {
        ad.Log("sdk key set");
    }

    public static void InitializeSdk()
    {
        ad.Log("initialized");
    }

    public static void SetUnityAdListener(string objectName)
    {
        ad.Log("listener is " + objectName);
    }

    public static void PreloadInterstitial()
    {
        ad.Load("preloaded");
    }

    public static bool HasPreloadedInterstitial()
    {
        return ad.Ready("HasPreloadedInterstitial");
    }

    public static void ShowInterstitial()
    {
        ad.Show();
    }
}

namespace ChartboostSDK
{
    public enum CBLocation
    {
        HomeScreen
    }

    public static class Chartboost
    {
        /// <summary>
        /// GameManager makes no cache call for Chartboost, so this loads and shows in one.
        /// </summary>
        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost: showed interstitial at " + location);
        }
    }
}

/// <summary>
/// Facebook's interstitial, the scene's ad object that GameManager finds with FindObjectOfType.
/// </summary>
public class InterstitialAdTest : MonoBehaviour
{
    readonly StandInInterstitial ad = new StandInInterstitial("Facebook");

    public void LoadInterstitial()
    {
        ad.Load("loaded");
    }

    public void ShowInterstitial()
    {
        ad.Show();
    }
}
