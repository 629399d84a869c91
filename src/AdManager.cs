/*
 * Initializes the Apptutti SDK and relays ad requests to it. An Init listener is registered in
 * both Awake and Start. Each success callback stores the user info, marks the manager initialized,
 * and runs AfterInitialzed. That method reads the SDK's ads flag and shows a banner only when ads
 * are enabled. The public methods forward banner, interstitial, rewarded-video and more-games
 * requests to the SDK. VideoAd first checks network reachability.
 */
using com.apptutti.sdk;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Only the first AdManager to wake is stored here; later instances leave it unchanged.
    /// </summary>
    public static AdManager instance;


    [SerializeField]
    private GameObject connectionerr;

    private bool initialized;
    private UserInfo userInfo;
    private bool adsEnabled;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        ApptuttiSDK.GetInstance().Init(new IInitListener(
            (userInfo) => {
                this.userInfo = userInfo;
                initialized = true;
                AfterInitialzed();
            },
            (message) => {
                Debug.Log(message);
            }
        ));
    }

    private void Start()
    {
        ApptuttiSDK.GetInstance().Init(new IInitListener(
            (userInfo) => {
                this.userInfo = userInfo;
                initialized = true;
                AfterInitialzed();
            },
            (message) => {
                Debug.Log(message);
            }
        ));
    }

    public void InitializeButton()
    {
        Debug.Log("InitializeButton");
        // Unlike Awake and Start, this success callback does not call AfterInitialzed, so
        // adsEnabled and the banner stay as they were.
        ApptuttiSDK.GetInstance().Init(new IInitListener(
            (userInfo) => {
                this.userInfo = userInfo;
                initialized = true;
            },
            (message) => {
                Debug.Log(message);
            }
        ));
    }


    public void HandleAds()
    {
        if (adsEnabled)
        {
            ApptuttiSDK.GetInstance().BannerAd();
        }
        else
        {
            Debug.Log("Ads is not enabled");
        }
    }

    private void AfterInitialzed()
    {
        // adsEnabled is assigned only here, so HandleAds logs "Ads is not enabled" until an Init
        // success from Awake or Start has arrived.
        adsEnabled = ApptuttiSDK.GetInstance().IsAdsEnabled();

        HandleAds();
    }


    public void BannerAd()
    {
        ApptuttiSDK.GetInstance().BannerAd();
    }

    public void InterstitialAd()
    {
        ApptuttiSDK.GetInstance().InterstitialAd();
    }

    public void VideoAd()
    {
        // When offline, the error panel is shown and no ad is requested.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            connectionerr.gameObject.SetActive(true);
        }
        else
        {
            ApptuttiSDK.GetInstance().RewardedVideoAd(new IAdsListener(
            () => {
                Debug.Log("Ads are on");
            },
            () =>
            {
                // The second callback runs when the video completes, and the reward is resuming
                // play through Menus.
                Menus.instance._continue();


            }
            ));
            // The panel is hidden as soon as the request is issued, before any ad callback fires.
            connectionerr.gameObject.SetActive(false);
        }

    }

    public void ShowMoreGame()
    {
        ApptuttiSDK.GetInstance().MoreGame();
    }
}
