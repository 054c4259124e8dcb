/*
 * Finishes a mission when an object tagged Player enters this trigger. It clears the enemy count,
 * waits two seconds and shows an interstitial. It then freezes time and reveals the "complete"
 * panel. Start restores volume to 1 and initialises the ad SDKs.
 */
using admob;
using Heyzap;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class levelcomplete : MonoBehaviour
{
    public GameObject complete;
    // Use this for initialization
    void Start()
    {
        AudioListener.volume = 1;
        // Found by name, so the panel must be active in the scene; it is revealed by scaling to 1
        // rather than by SetActive.
        complete = GameObject.Find("complete");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.Fetch();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // totalenemy is static and grows from each enemy's start. Zeroing it here keeps this
            // mission's count from carrying into the next scene load.
            levelndscript.totalenemy = 0;
            AudioListener.volume = 0;
            StartCoroutine(enablecomplete());
        }
    }

    IEnumerator enablecomplete()
    {
        // WaitForSeconds runs on scaled time, so this delay has to finish before timeScale is set
        // to 0 at the end.
        yield return new WaitForSeconds(2);
        Admob.Instance().removeBanner("LEFT");
        if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if(AppLovin.IsPreloadedInterstitialVideo())
        {
            AppLovin.ShowInterstitial();
        }
        else
        {
            // Admob is the last fallback. Loading a new interstitial right after showing one
            // prepares it for the next time this runs.
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
        
        

        Time.timeScale = 0;
        AudioListener.volume = 0;
        complete.transform.localScale = new Vector3(1, 1, 1);

    }
}
