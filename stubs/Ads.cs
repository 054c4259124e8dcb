// Stand-ins for the ad services (AdMob's admob, Heyzap, UnityEngine.Advertisements and AppLovin).
// No ad network is reached: none is ever ready, available or preloaded, and each call prints one
// line naming itself, so the order in which a script falls back can be read.
using UnityEngine;

/// <summary>
/// Prints one line for each ad call and returns false, so IsReady, isAvailable and
/// IsPreloadedInterstitialVideo never report an ad and Show calls display nothing, unlike the real
/// SDKs, which report true once an ad has loaded.
/// </summary>
static class AdLog
{
    public static bool Say(string call)
    {
        Debug.Log(call);
        return false;
    }
}

namespace admob
{
    public enum AdSize
    {
        Banner
    }

    public enum AdPosition
    {
        TOP_LEFT
    }

    public class Admob
    {
        static Admob instance = new Admob();

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId) => AdLog.Say("Admob.initAdmob");
        public void loadInterstitial() => AdLog.Say("Admob.loadInterstitial");
        public void showInterstitial() => AdLog.Say("Admob.showInterstitial: none loaded");
        public void removeBanner(string name) => AdLog.Say("Admob.removeBanner " + name);
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name) => AdLog.Say("Admob.showBannerRelative " + name + ": none loaded");
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void Start(string publisherId, int options) => AdLog.Say("HeyzapAds.Start");
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() => AdLog.Say("HZInterstitialAd.Fetch");
        public static void Show() => AdLog.Say("HZInterstitialAd.Show: none available");
        public static bool isAvailable() => AdLog.Say("HZInterstitialAd.isAvailable: false");
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId) => AdLog.Say("Advertisement.Initialize");
        public static bool IsReady() => AdLog.Say("Advertisement.IsReady: false");
        public static void Show() => AdLog.Say("Advertisement.Show: none ready");
    }
}

public static class AppLovin
{
    public static void SetSdkKey(string key) => AdLog.Say("AppLovin.SetSdkKey");
    public static void InitializeSdk() => AdLog.Say("AppLovin.InitializeSdk");
    public static void PreloadInterstitial() => AdLog.Say("AppLovin.PreloadInterstitial");
    public static bool IsPreloadedInterstitialVideo() => AdLog.Say("AppLovin.IsPreloadedInterstitialVideo: false");
    public static void ShowInterstitial() => AdLog.Say("AppLovin.ShowInterstitial: none preloaded");
}
