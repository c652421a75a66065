/*
 * Shares the game's store link through the device's share sheet.
 */
public static class IntegerMoreGames {
	public static void Share() {
		AndroidNative.ShareText("market://details?id=" + AdIDs.GamePackageName);
	}
}
