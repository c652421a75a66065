/*
 * The game's ids: its store package, the AdMob ad unit (read from the ad settings file) and the
 * least time between two AdMob interstitials.
 */
public static class AdIDs {
	public const string GamePackageName = "com.example.schoolbus3d";
	public static float AdDelayTime = 60;
	public static string Admob_ID;

	public static void GetAllIDs() {
		Admob_ID = IntegerReadXML.Settings()["Admob_ID"].InnerText;
	}
}
