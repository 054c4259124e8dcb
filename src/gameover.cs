/*
 * Ends the run when this trigger touches an object named "road" or "Terrain". It shows an
 * interstitial, reveals the game-over panel, mutes audio and freezes time. Start finds the panel
 * by name and prepares each ad SDK so an ad can be ready by then.
 */
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class gameover : MonoBehaviour {

    public GameObject over;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns only active objects, so the "over" panel must stay active in the
        // scene. It is hidden and revealed through its scale instead of SetActive.
        over = GameObject.Find("over");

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
    void Update () {
		
	}


    void OnTriggerEnter(Collider other)
    {
        if (other.name == "road" || other.name == "Terrain")
        {
            Admob.Instance().removeBanner("LEFT");
            // Here Heyzap is tried first, then Unity Ads, and AppLovin is called last without a
            // readiness check.
            if (HZInterstitialAd.isAvailable()) 
            {
                HZInterstitialAd.Show();
            }
            else if (Advertisement.IsReady())
            {

                Advertisement.Show();
            }
            else 
            {
                AppLovin.ShowInterstitial();
            }
            
            


            over.transform.localScale = new Vector3(1, 1, 1);
            AudioListener.volume = 0;
            Time.timeScale = 0;
        }
    }
}
