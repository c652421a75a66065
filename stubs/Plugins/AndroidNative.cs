/*
 * Stand-in for the device's own dialogs (toast, the rate dialog, the share sheet), not the device:
 * it keeps what was opened. The rate dialog's answer is sent back, as the device does, by name to
 * the object that asked for it.
 */
using UnityEngine;

public static class AndroidNative
{
	public static string lastToast, lastShared;
	static string rateObject, rateCallback;

	public static bool RateDialogOpen { get { return rateObject != null; } }

	public static void ShowToast(string text) { lastToast = text; }
	public static void ShareText(string text) { lastShared = text; }

	/// <summary>Opens the rate dialog; its answer goes to callback on the object named gameObjectName.</summary>
	public static void ShowRateDialog(string gameObjectName, string callback) { rateObject = gameObjectName; rateCallback = callback; }

	/// <summary>The player answers the open rate dialog.</summary>
	public static void AnswerRateDialog(string answer)
	{
		GameObject target = GameObject.Find(rateObject);
		rateObject = null;
		if (target != null) target.SendMessage(rateCallback, answer);
	}

	public static void Reset() { lastToast = lastShared = rateObject = rateCallback = null; }
}
