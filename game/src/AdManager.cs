using UnityEngine;
using ByteDance.Union;
using System;

/// <summary>
/// Singleton that keeps one loaded rewarded ad per slot (action point, farm) and survives scene
/// loads.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static AdManager Instance;
    private AdNative adNative;
    private RewardVideoAd ActionPointRewardAd;
    private RewardVideoAd FarmRewardAd;

    private void Awake()
    {
        // A second copy arriving with a new scene destroys itself so the first instance and its
        // loaded ads stay in use.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }
    private void Start()
    {
        // Called in Start, after Awake has rejected duplicates, so only the surviving instance is
        // kept across scenes.
        DontDestroyOnLoad(this);
        LoadActionPointRewardAd();
        LoadFarmRewardAd();
    }

    /// <summary>
    /// 广告加载类 
    /// </summary>
    private AdNative AdNative
    {
        // Created lazily on first use, so both load calls share one AdNative.
        get
        {
            if (adNative == null)
            {
                this.adNative = SDK.CreateAdNative();
            }

            return adNative;
        }
    }
    public void LoadActionPointRewardAd()
    {
        var adSlot = new AdSlot.Builder()
            .SetCodeId("YOUR_ACTION_POINT_AD_CODE_ID")
            .SetSupportDeepLink(true)
            .SetImageAcceptedSize(1080, 1920)
            .SetRewardName("金币")
            .SetRewardAmount(3)
            .SetUserID("user123")
            .SetMediaExtra("media_extra")
            .SetOrientation(AdOrientation.Horizontal)
            .Build();
        // The reward runs on video completion, not on close or verify: 50 action points plus a
        // shown-ad report.
        this.AdNative.LoadRewardVideoAd(adSlot, new RewardVideoAdListener(AdType.ActionPoint, delegate
        {
            GameManager.Instance.AdsIsShown(AdsType.获得体力);
            Player.Instance.ActionPointRecover(50);
        }));
    }
    public void ShowActionpointRewardAd()
    {
        // With nothing loaded the click only starts a load; the player must press again once the
        // ad arrives.
        if (ActionPointRewardAd == null)
        {
            LoadActionPointRewardAd();
            return;
        }
        ActionPointRewardAd.ShowRewardVideoAd();
        // Cleared before reloading so a later click cannot show the same ad twice while the next
        // one is loading.
        ActionPointRewardAd = null;
        LoadActionPointRewardAd();
    }

    public void LoadFarmRewardAd()
    {
        var adSlot = new AdSlot.Builder()
            .SetCodeId("YOUR_FARM_AD_CODE_ID")
            .SetSupportDeepLink(true)
            .SetImageAcceptedSize(1080, 1920)
            .SetRewardName("金币")
            .SetRewardAmount(3)
            .SetUserID("user123")
            .SetMediaExtra("media_extra")
            .SetOrientation(AdOrientation.Horizontal)
            .Build();
        this.AdNative.LoadRewardVideoAd(adSlot, new RewardVideoAdListener(AdType.Farm, delegate
        {
            GameManager.Instance.AdsIsShown(AdsType.获得生长值);
            // Looks up the farm panel at reward time; this expects a FarmPanel to exist in the
            // scene when the video completes.
            FindObjectOfType<FarmPanel>().FarmAdsShown();
        }));
    }
    public void ShowFarmRewardAd()
    {
        if (FarmRewardAd == null)
        {
            LoadFarmRewardAd();
            return;
        }
        FarmRewardAd.ShowRewardVideoAd();
        FarmRewardAd = null;
        LoadFarmRewardAd();
    }

    /// <summary>
    /// 激励视频广告监听类 
    /// </summary>
    private sealed class RewardVideoAdListener : IRewardVideoAdListener
    {
        private AdType adType;
        private Action action;
        public RewardVideoAdListener(AdType adType, Action action)
        {
            this.adType = adType;
            this.action = action;
        }

        public void OnError(int code, string message)
        {
            Debug.LogError("OnRewardError: " + message);
        }

        public void OnRewardVideoAdLoad(RewardVideoAd ad)
        {
            Debug.Log("OnRewardVideoAdLoad");
            // The reward action travels with the ad, so whichever ad finishes grants the reward of
            // the slot it was loaded for.
            ad.SetRewardAdInteractionListener(new RewardAdInteractionListener(action));
            ad.SetDownloadListener(new AppDownloadListener());
            switch (adType)
            {
                case AdType.ActionPoint:
                    // Goes through Instance, not an owning object, because this nested class holds
                    // no AdManager reference.
                    Instance.ActionPointRewardAd = ad;
                    break;
                case AdType.Farm:
                    Instance.FarmRewardAd = ad;
                    break;
                default:
                    break;
            }
        }

        public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad)
        {
        }

        public void OnRewardVideoCached()
        {
            Debug.Log("OnRewardVideoCached");
        }

    }

    /// <summary>
    /// 激励视频广告交互监听类 
    /// </summary>
    private sealed class RewardAdInteractionListener : IRewardAdInteractionListener
    {
        private Action action;
        public RewardAdInteractionListener(Action action)
        {
            this.action = action;
        }

        public void OnAdShow()
        {
            Debug.Log("rewardVideoAd show");
        }

        public void OnAdVideoBarClick()
        {
            Debug.Log("rewardVideoAd bar click");
        }

        public void OnAdClose()
        {
            Debug.Log("rewardVideoAd close");
        }

        public void OnVideoComplete()
        {
            Debug.Log("rewardVideoAd complete");
            action.Invoke();
        }

        public void OnVideoError()
        {
            Debug.LogError("rewardVideoAd error");
        }

        public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
        {
            Debug.Log("verify:" + rewardVerify + " amount:" + rewardAmount +
                    " name:" + rewardName);
        }


    }

    /// <summary>
    /// 绑定下载类应用下载监听 
    /// </summary>
    private sealed class AppDownloadListener : IAppDownloadListener
    {
        public void OnIdle()
        {
        }

        public void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName)
        {
            Debug.Log("下载中，点击下载区域暂停");
        }

        public void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName)
        {
            Debug.Log("下载暂停，点击下载区域继续");
        }

        public void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName)
        {
            Debug.LogError("下载失败，点击下载区域重新下载");
        }

        public void OnDownloadFinished(long totalBytes, string fileName, string appName)
        {

            Debug.Log("下载完成，点击下载区域重新下载");
        }

        public void OnInstalled(string fileName, string appName)
        {
            Debug.Log("安装完成，点击下载区域打开");
        }
    }
}
