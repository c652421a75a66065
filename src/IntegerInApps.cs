/*
 * The store's three products (no ads, all trucks, trucks and levels) and what a paid purchase of
 * each unlocks, as the billing plugin reports it.
 */
using UnityEngine;

public class IntegerInApps : MonoBehaviour {
	public static IntegerInApps Instance;
	public string[] allSkus = {
		AdIDs.GamePackageName + ".noads",
		AdIDs.GamePackageName + ".alltrucks",
		AdIDs.GamePackageName + ".trucksandlevels"
	};

	void Awake() {
		Instance = this;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
	}

	void OnDestroy() {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
	}

	void purchaseSucceeded(string sku) {
		if (sku == allSkus[0]) {
			PromiseAdsManager.Instance.RemoveAds();
		} else if (sku == allSkus[1]) {
			Store.obj.UnlockBuses();
		} else if (sku == allSkus[2]) {
			Store.obj.UnlockBusesandlevels();
		}
	}
}
