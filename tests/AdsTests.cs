/*
 * Drives PromiseAdsManager, GPlus and the Facebook loaders against fake platform shims. Each test
 * resets Host, AdMobAndroid and AndroidNative, then builds the ads object and steps frames. It
 * then reads counters and flags: AdMobAndroid.shown, Chartboost.shown,
 * AndroidNative.RateDialogOpen and Application.lastOpenedURL. The tests share state through
 * statics, adshowenAt above all, which they backdate to put an interstitial inside or outside its
 * gap. Host.Run advances simulated time, so most delays are checked just before and just after
 * they end.
 */
using System;
using System.Reflection;
using ChartboostSDK;
using Facebook;
using UnityEngine;
using Xunit;

public class AdsTests
{
	/// <summary>The first scene's ads object: the ads manager and the +1 button on one object, started.</summary>
	static PromiseAdsManager AdsScene()
	{
		Host.Reset();
		AdMobAndroid.Reset();
		AndroidNative.Reset();
		GameObject ads = new GameObject("PromiseAdsManager");
		PromiseAdsManager manager = ads.AddComponent<PromiseAdsManager>();
		ads.AddComponent<GPlus>();
		// One frame runs the components' start-up, after which GPlus.Instance and its plus button
		// exist for PlusButton to read.
		Host.Step();
		return manager;
	}

	internal static AN_PlusButton PlusButton()
	{
		// Reads the private PlusButton field by reflection; callers compare the result with
		// Assert.Same to check that the button object was kept rather than made anew.
		return (AN_PlusButton)typeof(GPlus).GetField("PlusButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GPlus.Instance);
	}

	/// <summary>An AdMob interstitial is loaded and the last one was shown sinceLast seconds ago.</summary>
	static void AdReady(float sinceLast)
	{
		AdMobAndroid.requestInterstital("test");
		// Backdating the last-shown time places the ad on either side of the gap between
		// interstitials; 60.5 against 59.5 seconds below shows where that gap falls.
		PromiseAdsManager.adshowenAt = Time.time - sinceLast;
	}

	[Fact]
	public void AdsManagerKeepsThroughLoadsReadsSettingsAndShowsInterstitials()
	{
		PromiseAdsManager manager = AdsScene();
		// -90 puts the last interstitial far enough back that the gap cannot block the
		// LEVEL_COMPLETE ad later in this test.
		PromiseAdsManager.adshowenAt = -90;
		Application.LoadLevel("MainMenu");
		Host.Step();
		// Loading another scene and getting the same Instance back shows that the manager survives
		// scene loads with its settings read.
		Assert.Same(manager, PromiseAdsManager.Instance);
		Assert.Equal("1", manager.AppodealData);
		Assert.Equal("2,3,4", manager.AdmobXmlData);
		Assert.Equal("ca-app-pub-0000000000000000/0000000000", AdIDs.Admob_ID);

		int chartboost = Chartboost.shown;
		// MENU counts one Chartboost impression at once. The AdMob request waits about five
		// seconds: there is none at 4.9 s and the configured id by 5.1 s.
		manager.ShowAd(GameState.MENU);
		Assert.Equal(chartboost + 1, Chartboost.shown);
		Host.Run(4.9f);
		Assert.Null(AdMobAndroid.lastRequestedId);
		Host.Run(0.2f);
		Assert.Equal(AdIDs.Admob_ID, AdMobAndroid.lastRequestedId);

		// The win ad waits levelCompAddDelay. Once shown, it stamps adshowenAt with the current
		// time and leaves no interstitial ready until requestAt more seconds pass.
		manager.ShowAd(GameState.LEVEL_COMPLETE);
		Assert.Equal(0, AdMobAndroid.shown);
		Host.Run(IntegerReadXML.levelCompAddDelay + 0.05f);
		Assert.Equal(1, AdMobAndroid.shown);
		Assert.Equal(Time.time, PromiseAdsManager.adshowenAt, 1);
		Assert.False(AdMobAndroid.isInterstitalReady());
		Host.Run(PromiseAdsManager.requestAt);
		Assert.True(AdMobAndroid.isInterstitalReady());
	}

	[Fact]
	public void PlusButtonIsMadeHiddenForTheStorePageAndHoldsAcrossPauses()
	{
		AdsScene();
		AN_PlusButton button = PlusButton();
		// The button is built for the game's store page and starts hidden. After Show, a pause and
		// resume keeps it showing with one refresh. After Hide, the same round keeps it hidden
		// with no further refresh.
		Assert.Equal("https://market.android.com/details?id=" + AdIDs.GamePackageName, button.url);
		Assert.False(button.IsShowing);

		GPlus.Instance.Show();
		Host.Pause(true);
		Host.Pause(false);
		Assert.True(button.IsShowing);
		Assert.Equal(1, button.refreshes);

		GPlus.Instance.Hide();
		Host.Pause(true);
		Host.Pause(false);
		Assert.False(button.IsShowing);
		Assert.Equal(1, button.refreshes);
		Assert.Same(button, PlusButton());
	}

	[Theory]
	[InlineData(typeof(AndroidFacebookLoader), typeof(AndroidFacebook))]
	[InlineData(typeof(IOSFacebookLoader), typeof(IOSFacebook))]
	[InlineData(typeof(CanvasFacebookLoader), typeof(CanvasFacebook))]
	public void FacebookLoaderHandsTheSdkItsPlatform(Type loader, Type platform)
	{
		Host.Reset();
		FB.facebook = null;
		// One frame on a fresh object is enough for FB.facebook, cleared above, to hold an
		// instance of the paired type.
		new GameObject("FacebookLoader").AddComponent(loader);
		Host.Step();
		Assert.IsType(platform, FB.facebook);
	}

	[Theory]
	[InlineData(GameState.GAME_PLAY, 60.5f, 1)]
	[InlineData(GameState.GAME_PLAY, 59.5f, 0)]
	[InlineData(GameState.MENU, 61f, 0)]
	public void AdMobShowsForListedStatesOnceTheDelayHasPassed(GameState state, float sinceLast, int shown)
	{
		PromiseAdsManager manager = AdsScene();
		Host.Run(70);
		// 60.5 seconds since the last ad passes the gap and 59.5 does not; MENU never shows AdMob,
		// whatever the time.
		AdReady(sinceLast);
		manager.ShowAd(state);
		Host.Step();
		Assert.Equal(shown, AdMobAndroid.shown);
	}

	[Theory]
	[InlineData(GameState.LEVEL_COMPLETE)]
	[InlineData(GameState.LEVEL_FAIL)]
	public void WinAndLossAdsWaitTheirOwnDelay(GameState state)
	{
		PromiseAdsManager manager = AdsScene();
		IntegerReadXML.levelCompAddDelay = 2;
		IntegerReadXML.levelFailAddDelay = 4;
		// With 2 s for a win and 4 s for a loss, nothing shows 0.1 s before the state's own delay
		// and one ad shows 0.1 s after it.
		float delay = state == GameState.LEVEL_COMPLETE ? 2 : 4;
		AdReady(100);
		manager.ShowAd(state);
		Host.Run(delay - 0.1f);
		Assert.Equal(0, AdMobAndroid.shown);
		Host.Run(0.2f);
		Assert.Equal(1, AdMobAndroid.shown);
	}

	[Fact]
	public void AdNotReadyShowsNothingAndKeepsTheLastTime()
	{
		PromiseAdsManager manager = AdsScene();
		PromiseAdsManager.adshowenAt = -90;
		// No interstitial was requested after AdsScene reset the shim, so nothing shows and the
		// backdated -90 stays.
		manager.ShowAd(GameState.GAME_PLAY);
		Host.Run(2);
		Assert.Equal(0, AdMobAndroid.shown);
		Assert.Equal(-90, PromiseAdsManager.adshowenAt);
	}

	[Fact]
	public void RemovedAdsStopBothInterstitialsAndAskForARating()
	{
		PromiseAdsManager manager = AdsScene();
		// RemoveAds stores NoAds as the string true. Afterwards MENU and GAME_PLAY show neither
		// network even with an ad loaded, yet LEVEL_FAIL still opens the rate dialog at once.
		manager.RemoveAds();
		Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
		AdReady(100);
		int chartboost = Chartboost.shown;
		manager.ShowAd(GameState.MENU);
		manager.ShowAd(GameState.GAME_PLAY);
		Host.Run(6);
		Assert.Equal(chartboost, Chartboost.shown);
		Assert.Equal(0, AdMobAndroid.shown);
		Assert.False(AndroidNative.RateDialogOpen);
		manager.ShowAd(GameState.LEVEL_FAIL);
		Assert.True(AndroidNative.RateDialogOpen);
	}

	[Theory]
	[InlineData("ok", true)]
	[InlineData("rated", false)]
	public void RateDialogReturnsDuringTheCooldownUntilAnswered(string answer, bool asksAgain)
	{
		PromiseAdsManager manager = AdsScene();
		// Only 10 seconds have passed since the last ad, so the win opens the rate dialog instead
		// of an interstitial. Answering ok lets the next loss ask again; answering rated stops it.
		AdReady(10);
		manager.ShowAd(GameState.LEVEL_COMPLETE);
		Host.Step();
		Assert.Equal(0, AdMobAndroid.shown);
		Assert.True(AndroidNative.RateDialogOpen);
		AndroidNative.AnswerRateDialog(answer);
		manager.ShowAd(GameState.LEVEL_FAIL);
		Assert.Equal(asksAgain, AndroidNative.RateDialogOpen);
	}

	[Theory]
	[InlineData(GameState.MENU, true, true)]
	[InlineData(GameState.LEVEL_COMPLETE, true, true)]
	[InlineData(GameState.LEVEL_FAIL, true, true)]
	[InlineData(GameState.LEVEL_FAIL, false, false)]
	[InlineData(GameState.STORE_PAGE, true, false)]
	public void PlusButtonShowsOnMenuWinAndLossWhileOnline(GameState state, bool online, bool showing)
	{
		PromiseAdsManager manager = AdsScene();
		// GAME_PLAY first hides the button, so the second state alone decides. MENU,
		// LEVEL_COMPLETE and LEVEL_FAIL show it only while online; STORE_PAGE never shows it and
		// hides it again.
		manager.ShowAd(GameState.GAME_PLAY);
		Application.internetReachability = online ? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.NotReachable;
		manager.ShowAd(state);
		Assert.Equal(showing, PlusButton().IsShowing);
		manager.ShowAd(GameState.STORE_PAGE);
		Assert.False(PlusButton().IsShowing);
	}

	[Theory]
	[InlineData(false, "com.other.game", "market://search?q=pub:Example Games")]
	[InlineData(true, "com.other.game", "market://details?id=com.other.game")]
	[InlineData(true, AdIDs.GamePackageName, null)]
	[InlineData(true, "abc", null)]
	public void MoreGamesOpensThePackageOrThePublisher(bool needMoreGames, string package, string url)
	{
		PromiseAdsManager manager = AdsScene();
		// Without NeedMoreGames the publisher search opens. With it, another package's details
		// page opens, while the game's own package name or abc opens nothing.
		manager.NeedMoreGames = needMoreGames;
		manager.MoreGamesPackageName = package;
		manager.ShowMoreGamesNew();
		Assert.Equal(url, Application.lastOpenedURL);
	}
}
