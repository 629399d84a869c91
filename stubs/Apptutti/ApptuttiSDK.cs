// Stand-in for the Apptutti SDK: sign-in answers the local player, ads are only recorded, billing answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.apptutti.sdk
{
    public class UserInfo
    {
        public string userId;
    }

    public class PurchaseInfo
    {
        public string productId;
        public string cpOrderId;
    }

    public class PayResult
    {
        public string productId;
        public string cpOrderId;
    }

    public class IInitListener
    {
        internal readonly Action<UserInfo> onSuccess;
        internal readonly Action<string> onFailure;
        public IInitListener(Action<UserInfo> onSuccess, Action<string> onFailure) { this.onSuccess = onSuccess; this.onFailure = onFailure; }
    }

    public class IAdsListener
    {
        internal readonly Action onLoad;
        internal readonly Action onReward;
        public IAdsListener(Action onLoad, Action onReward) { this.onLoad = onLoad; this.onReward = onReward; }
    }

    public class IQueryListener
    {
        internal readonly Action<List<PurchaseInfo>> onSuccess;
        internal readonly Action<string> onFailure;
        public IQueryListener(Action<List<PurchaseInfo>> onSuccess, Action<string> onFailure) { this.onSuccess = onSuccess; this.onFailure = onFailure; }
    }

    public class IConsumeListener
    {
        internal readonly Action onSuccess;
        internal readonly Action<string> onFailure;
        public IConsumeListener(Action onSuccess, Action<string> onFailure) { this.onSuccess = onSuccess; this.onFailure = onFailure; }
    }

    public class IPayListener
    {
        internal readonly Action<PayResult> onSuccess;
        internal readonly Action<string> onFailure;
        public IPayListener(Action<PayResult> onSuccess, Action<string> onFailure) { this.onSuccess = onSuccess; this.onFailure = onFailure; }
    }

    public class ApptuttiSDK
    {
        static ApptuttiSDK instance = new ApptuttiSDK();
        readonly Dictionary<string, List<PurchaseInfo>> unconsumed = new Dictionary<string, List<PurchaseInfo>>();
        int orders;

        /// <summary>Stand-in settings: the signed-in player, whether ads are on, whether the game must exit through the SDK.</summary>
        public string localUserId = "local-player";
        public bool adsEnabled = true;
        public bool useSDKExit;
        /// <summary>Billing answers unpaid; only a test's own call sets this.</summary>
        public bool answerPaid;
        /// <summary>Only a test's own call sets this: consuming then fails with a message.</summary>
        public bool consumeFails;

        /// <summary>What was asked for: no ad is shown.</summary>
        public int bannerRequests, interstitialRequests, moreGameRequests, exitRequests;

        public static ApptuttiSDK GetInstance() { return instance; }

        /// <summary>Stand-in only: a fresh SDK with its default settings.</summary>
        public static void Reset() { instance = new ApptuttiSDK(); }

        ApptuttiSDKCallbacks callbacks;

        /// <summary>Sign-in answers on a later frame, as the SDK's does, never inside the call.</summary>
        public void Init(IInitListener listener)
        {
            if (callbacks == null)
            {
                GameObject host = new GameObject("ApptuttiSDKCallbacks");
                UnityEngine.Object.DontDestroyOnLoad(host);
                callbacks = host.AddComponent<ApptuttiSDKCallbacks>();
            }
            UserInfo user = new UserInfo { userId = localUserId };
            callbacks.Later(() => listener.onSuccess(user));
        }
        public bool IsAdsEnabled() { return adsEnabled; }
        public void BannerAd() { bannerRequests++; }
        public void InterstitialAd() { interstitialRequests++; }
        public void MoreGame() { moreGameRequests++; }

        /// <summary>As a video watched to its end: loaded, then rewarded.</summary>
        public void RewardedVideoAd(IAdsListener listener)
        {
            listener.onLoad();
            listener.onReward();
        }

        public void Pay(string productId, string userId, IPayListener listener)
        {
            if (!answerPaid)
            {
                listener.onFailure("Payment failed: billing is not available");
                return;
            }
            var result = new PayResult { productId = productId, cpOrderId = "order-" + (++orders) };
            Purchases(userId).Add(new PurchaseInfo { productId = result.productId, cpOrderId = result.cpOrderId });
            listener.onSuccess(result);
        }

        public void QueryInventory(string userId, IQueryListener listener)
        {
            listener.onSuccess(new List<PurchaseInfo>(Purchases(userId)));
        }

        public void ConsumePurchase(PurchaseInfo purchaseInfo, IConsumeListener listener)
        {
            ConsumePurchase(purchaseInfo.productId, purchaseInfo.cpOrderId, listener);
        }

        public void ConsumePurchase(string productId, string cpOrderId, IConsumeListener listener)
        {
            if (consumeFails)
            {
                listener.onFailure("Consume failed: billing is not available");
                return;
            }
            foreach (List<PurchaseInfo> list in unconsumed.Values)
            {
                PurchaseInfo match = list.Find(p => p.productId == productId && p.cpOrderId == cpOrderId);
                if (match != null)
                {
                    list.Remove(match);
                    listener.onSuccess();
                    return;
                }
            }
            listener.onFailure("No unconsumed purchase " + productId + " " + cpOrderId);
        }

        public bool ShouldUseSDKExit() { return useSDKExit; }
        public void Exit() { exitRequests++; }

        List<PurchaseInfo> Purchases(string userId)
        {
            if (!unconsumed.TryGetValue(userId, out List<PurchaseInfo> list)) unconsumed[userId] = list = new List<PurchaseInfo>();
            return list;
        }
    }

    /// <summary>Stand-in only: kept across scene loads, it delivers the SDK's answers in its Update, from the frame after the call.</summary>
    public class ApptuttiSDKCallbacks : MonoBehaviour
    {
        readonly List<(int frame, Action answer)> pending = new List<(int, Action)>();

        internal void Later(Action answer) { pending.Add((Time.frameCount, answer)); }

        void Update()
        {
            int now = Time.frameCount;
            List<(int frame, Action answer)> due = pending.FindAll(p => p.frame < now);
            pending.RemoveAll(p => p.frame < now);
            foreach (var p in due) p.answer();
        }
    }
}
