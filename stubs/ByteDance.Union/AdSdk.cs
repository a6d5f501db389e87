// Stand-in for the rewarded-video ad SDK: no network and no real ads. A load answers at once with an ad for the
// slot; showing it plays it straight through to completion and the slot's reward.
namespace ByteDance.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal
    }

    public static class SDK
    {
        public static AdNative CreateAdNative() { return new AdNative(); }
    }

    public class AdSlot
    {
        public string CodeId;
        public string RewardName;
        public int RewardAmount;

        public class Builder
        {
            private readonly AdSlot slot = new AdSlot();

            public Builder SetCodeId(string codeId) { slot.CodeId = codeId; return this; }
            public Builder SetSupportDeepLink(bool support) { return this; }
            public Builder SetImageAcceptedSize(int width, int height) { return this; }
            public Builder SetRewardName(string rewardName) { slot.RewardName = rewardName; return this; }
            public Builder SetRewardAmount(int rewardAmount) { slot.RewardAmount = rewardAmount; return this; }
            public Builder SetUserID(string userId) { return this; }
            public Builder SetMediaExtra(string mediaExtra) { return this; }
            public Builder SetOrientation(AdOrientation orientation) { return this; }
            public AdSlot Build() { return slot; }
        }
    }

    public class AdNative
    {
        public void LoadRewardVideoAd(AdSlot adSlot, IRewardVideoAdListener listener)
        {
            listener.OnRewardVideoAdLoad(new RewardVideoAd(adSlot));
            listener.OnRewardVideoCached();
        }
    }

    public class RewardVideoAd
    {
        private readonly AdSlot slot;
        private IRewardAdInteractionListener listener;

        public RewardVideoAd(AdSlot slot) { this.slot = slot; }

        public void SetRewardAdInteractionListener(IRewardAdInteractionListener listener) { this.listener = listener; }
        public void SetDownloadListener(IAppDownloadListener listener) { }

        public void ShowRewardVideoAd()
        {
            listener.OnAdShow();
            listener.OnVideoComplete();
            listener.OnRewardVerify(true, slot.RewardAmount, slot.RewardName);
            listener.OnAdClose();
        }
    }

    public class ExpressRewardVideoAd
    {
    }

    public interface IRewardVideoAdListener
    {
        void OnError(int code, string message);
        void OnRewardVideoAdLoad(RewardVideoAd ad);
        void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad);
        void OnRewardVideoCached();
    }

    public interface IRewardAdInteractionListener
    {
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnAdClose();
        void OnVideoComplete();
        void OnVideoError();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
    }

    public interface IAppDownloadListener
    {
        void OnIdle();
        void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFinished(long totalBytes, string fileName, string appName);
        void OnInstalled(string fileName, string appName);
    }
}
