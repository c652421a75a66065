/*
 * Stand-in for the Google Play billing plugin, not the plugin itself: nothing is ever paid here.
 * purchaseProduct answers every request with purchaseFailedEvent; purchaseSucceededEvent is never
 * raised by the stand-in.
 */
using System;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku) { GoogleIABManager.Failed(sku); }
}

public static class GoogleIABManager
{
	/// <summary>The product id of a paid purchase.</summary>
	public static event Action<string> purchaseSucceededEvent;
	/// <summary>The product id and the reason of a purchase that was not paid.</summary>
	public static event Action<string, string> purchaseFailedEvent;

	internal static void Failed(string sku) { purchaseFailedEvent?.Invoke(sku, "unpaid"); }
}
