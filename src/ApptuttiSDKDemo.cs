/*
 * Runs the SDK's demo flow from one MonoBehaviour that persists across scenes. Awake starts Init,
 * and its success stores the user and calls AfterInitialized. That method reads the ads flag and
 * queries the player's purchases, consuming each one. It then applies the ad policy. The purchase
 * buttons call Pay and then ConsumePurchase. Gold is credited only for "100golds" and for
 * completed videos, through IncreaseGolds. IncreaseGolds keeps goldNum, the label and the "Golds"
 * PlayerPrefs key in step.
 */
using UnityEngine;
using com.apptutti.sdk;
using UnityEngine.UI;
using System.Collections.Generic;

public class ApptuttiSDKDemo : MonoBehaviour {

    private bool initialized;
    private bool adsEnabled;
    /// <summary>
    /// Stays null until an Init success; BuyOneGold and Buy read userInfo.userId, so they need
    /// initialization to have completed first.
    /// </summary>
    private UserInfo userInfo;

    private string productId;
    public InputField productIdField;

    public Button bannerAdButton;
    public Button interstitialAdButton;
    public Button videoAdButton;
    public Button moreGameButton;

    public int goldNum;
    public Text goldText;

    // Awake is called when the script instance is being loaded.
    void Awake() {
        // Keeps this object, and the SDK callbacks that capture it, alive across scene loads.
        DontDestroyOnLoad(gameObject);

        ApptuttiSDK.GetInstance().Init(new IInitListener(
            (userInfo) => {
                this.userInfo = userInfo;
                initialized = true;
                AfterInitialized();
            },
            (message) => {
                Debug.Log(message);
            }
        ));

        // The handler ignores the event argument and rereads the field's text, which carries the
        // same value.
        productIdField.onEndEdit.AddListener(a => ProductIdEndEdit(productIdField.text));
    }

    // Start is called before the first frame update
    void Start() {
        // Restores the saved gold count, with 0 on first run; this label omits the reason that
        // IncreaseGolds appends.
        goldNum = PlayerPrefs.GetInt("Golds", 0);
        goldText.text = "Golds: " + goldNum;
    }

    // AfterInitialized is called after initialization
    void AfterInitialized() {
        adsEnabled = ApptuttiSDK.GetInstance().IsAdsEnabled();
        // Check purchase when player login
        ApptuttiSDK.GetInstance().QueryInventory(userInfo.userId, new IQueryListener(
            (List<PurchaseInfo> purchaseInfos) => {
                // Each purchase is consumed separately, and each callback captures its own loop
                // item. For example, two unconsumed "100golds" purchases add 200 golds, each
                // tagged "query".
                foreach (PurchaseInfo purchaseInfo in purchaseInfos) {
                    // Current we DONOT receive purchase notification through Google Billing, so we need to consume all unconsumed common consumables.
                    ApptuttiSDK.GetInstance().ConsumePurchase(purchaseInfo, new IConsumeListener(
                        () => {
                            // Only "100golds" is credited here; any other product is only logged
                            // after consumption.
                            if (purchaseInfo.productId.Equals("100golds")) {
                                IncreaseGolds(100, "query");
                                Debug.Log("[AfterQuery] Consume success, deliver one gold to player!");
                            } else {
                                Debug.Log("[AfterQuery] Consume success, deliver " + purchaseInfo.productId + " to player!");
                            }
                        },
                        (message) => {
                            Debug.Log(message);
                        }
                    ));
                }
            },
            (message) => {
                Debug.Log(message);
            }
        ));
        // We should also try check the ads configurations returned from initialization.
        HandleAds();
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Debug.Log("Escape key was pressed.");
            // The exit is handed to the SDK when it asks for that; otherwise the key press is only
            // logged and the game keeps running.
            if (ApptuttiSDK.GetInstance().ShouldUseSDKExit()) {
                ApptuttiSDK.GetInstance().Exit();
            } else {
                Debug.Log("Game exit");
            }
        }
    }

    public void BuyOneGold() {
        Debug.Log("BuyOneGold");
        // Gold is granted only after the consume succeeds. A paid purchase whose consume fails
        // grants nothing here, though a later AfterInitialized inventory query may consume it and
        // credit it.
        ApptuttiSDK.GetInstance().Pay("100golds", userInfo.userId, new IPayListener(
            (payResult) => {
                Debug.Log("onPaid");
                // Current we DONOT receive purchase notification through Google Billing, so we have to consume the common consumable here.
                ApptuttiSDK.GetInstance().ConsumePurchase(payResult.productId, payResult.cpOrderId, new IConsumeListener(
                    () => {
                        Debug.Log("onConsumed");
                        IncreaseGolds(100, "paid");
                        Debug.Log("Consume success, deliver one hundred gold to player!");
                    },
                    (message) => {
                        Debug.Log("Failed to consume => " + message);
                    }
                ));
            },
            (message) => {
                Debug.Log(message);
            }
        ));
    }

    public void Buy() {
        Debug.Log("Buy");
        // productId is whatever the input field last committed, and it is null if the field was
        // never edited.
        ApptuttiSDK.GetInstance().Pay(productId, userInfo.userId, new IPayListener(
            (payResult) => {
                Debug.Log("onPaid");
                // Current we DONOT receive purchase notification through Google Billing, so we have to consume the common consumable here.
                ApptuttiSDK.GetInstance().ConsumePurchase(payResult.productId, payResult.cpOrderId, new IConsumeListener(
                    () => {
                        Debug.Log("onConsumed");
                        Debug.Log("Consume success, deliver " + productId + " to player!");
                    },
                    (message) => {
                        Debug.Log("Failed to consume => " + message);
                    }
                ));
            },
            (message) => {
                Debug.Log(message);
            }
        ));
    }

    public void InitializeButton() {
        Debug.Log("InitializeButton");
        // This success path does not call AfterInitialized, so purchases are not re-queried and
        // the ad state is not refreshed.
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

    public void ExitButton() {
        Debug.Log("ExitButton");
        if (ApptuttiSDK.GetInstance().ShouldUseSDKExit()) {
            ApptuttiSDK.GetInstance().Exit();
        } else {
            Debug.Log("Game exit");
        }
    }

    public void HandleAds() {
        if (adsEnabled) {
            ApptuttiSDK.GetInstance().BannerAd();
        } else {
            Debug.Log("Ads is not enabled");
            // With ads disabled, only the interstitial and video buttons are hidden; the banner
            // and more-games buttons stay visible.
            interstitialAdButton.gameObject.SetActive(false);
            videoAdButton.gameObject.SetActive(false);
        }
    }

    public void BannerAd() {
        ApptuttiSDK.GetInstance().BannerAd();
    }

    public void InterstitialAd() {
        ApptuttiSDK.GetInstance().InterstitialAd();
    }

    public void VideoAd() {
        // Each completed video adds 10 golds through IncreaseGolds.
        ApptuttiSDK.GetInstance().RewardedVideoAd(new IAdsListener(
            () => {
                Debug.Log("onAdsLoad");
            },
            () => {
                // Call after video complete to give the reward
                IncreaseGolds(10, "video complete");
            }
        ));
    }

    public void ShowMoreGame() {
        ApptuttiSDK.GetInstance().MoreGame();
    }

    /// <summary>
    /// Example: with goldNum at 40, IncreaseGolds(100, "paid") gives 140, shows "Golds: 140,
    /// Reason: paid", and saves 140 under "Golds".
    /// </summary>
    private void IncreaseGolds(int num, string reason) {
        goldNum += num;
        goldText.text = "Golds: " + goldNum + ", Reason: " + reason;
        PlayerPrefs.SetInt("Golds", goldNum);
    }

    public void ProductIdEndEdit(string productId) {
        Debug.Log("productId update to " + productId);
        this.productId = productId;
    }
}
