/*
 * Toggles the in-game pause. On each pause it shows an interstitial from the first ad network that
 * has one ready, then freezes time, mutes audio and opens the menu. Start initialises the ad SDKs
 * and resets timeScale and the paused flag, so the scene runs even if it was entered from a frozen
 * screen.
 */
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class PauseScript : MonoBehaviour
{
    public GameObject pausemenu;
    public bool paused;

    // Use this for initialization
    void Start()
    {
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.Fetch();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        Time.timeScale = 1;
        paused = false;
    }


    // Update is called once per frame
    void Update()
    {


    }

    public void pause()
    {


        paused = !paused;
        // The banner is removed on every toggle. On resume it is shown again under the same "LEFT"
        // key, so this removal always finds it by that key.
        Admob.Instance().removeBanner("LEFT");

        if (paused)
        {
            // Fallback order on pause: Unity Ads when ready, otherwise an AppLovin interstitial if
            // preloaded. Otherwise Heyzap's Show is called without an availability check.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (AppLovin.IsPreloadedInterstitialVideo())
            {
                AppLovin.ShowInterstitial();
            }
            else 
            {
                HZInterstitialAd.Show();
            }
            
            


            // A timeScale of 0 stops physics and scaled-time waits until the resume branch sets it
            // back to 1.
            Time.timeScale = 0;
            AudioListener.volume = 0;
            pausemenu.SetActive(true);
        }
        else if (paused == false)
        {

            Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "LEFT");

            Time.timeScale = 1;
            AudioListener.volume = 1;
            pausemenu.SetActive(false);
        }

    }
}
