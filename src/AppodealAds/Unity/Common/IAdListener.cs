/*
 * Callback contracts for ad events. IAdListener is internal and carries generic Fire
 * notifications, including a reward amount and a failure message. The three public interfaces give
 * per-format, parameterless callbacks for banners, interstitials and videos.
 */
namespace AppodealAds.Unity.Common
{
    internal interface IAdListener
    {
        void FireRewardUser(int amount);
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }

    public interface IBannerAdListener
    {
        void onBannerLoaded();
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
    }

	public interface IInterstitialAdListener
	{
		void onInterstitialLoaded();
		void onInterstitialFailedToLoad();
		void onInterstitialShown();
		void onInterstitialClosed();
		void onInterstitialClicked();
	}

	public interface IVideoAdListener
	{
		void onVideoLoaded();
		void onVideoFailedToLoad();
		void onVideoShown();
		void onVideoFinished();
		void onVideoClosed();
		void onVideoClicked();
	}
}
