/*
 * Stand-ins for the ad plugins, not the plugins themselves: AdMob's Android interstitials and
 * Chartboost's. A requested AdMob interstitial is ready at once and shown once; each counts what
 * it showed, for whoever plays the engine to read.
 */
public static class AdMobAndroid
{
	static bool ready;
	public static int shown;
	public static string lastRequestedId;

	public static void requestInterstital(string adUnitId) { lastRequestedId = adUnitId; ready = true; }
	public static bool isInterstitalReady() { return ready; }

	public static void displayInterstital()
	{
		if (!ready) return;
		ready = false;
		shown++;
	}

	public static void Reset() { ready = false; shown = 0; lastRequestedId = null; }
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static int shown;
		public static void showInterstitial(CBLocation location) { shown++; }
	}
}
