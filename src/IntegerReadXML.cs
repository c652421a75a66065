/*
 * The ad settings that ship with the game in Resources/AdSettings.xml: which GameState numbers
 * (as text) show a Chartboost or an AdMob interstitial, the delays after a win or a loss, and the
 * more-games and publisher names. Also the native helpers the ads manager calls: toast, internet
 * check, the +1 button (created once, when the settings are read) and the rate dialog, whose
 * answer comes back as RateCallBack on the object named GameObjName.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public class IntegerReadXML : MonoBehaviour {
	public string AppodealData = "";
	public string AdmobXmlData = "";
	public static float levelCompAddDelay;
	public static float levelFailAddDelay;
	public bool IsMenuAdOn;
	public bool CanShowAd = true;
	public string PromoCode = "";
	public bool NeedMoreGames;
	public string MoreGamesPackageName = "";
	public string PublisherName = "";
	public string GameObjName;

	/// <summary>The settings file's root element.</summary>
	public static XmlElement Settings() {
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(((TextAsset)Resources.Load("AdSettings")).text);
		return doc.DocumentElement;
	}

	public IEnumerator LoadXMLData() {
		XmlElement settings = Settings();
		AppodealData = settings["AppodealData"].InnerText;
		AdmobXmlData = settings["AdmobXmlData"].InnerText;
		levelCompAddDelay = float.Parse(settings["levelCompAddDelay"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		levelFailAddDelay = float.Parse(settings["levelFailAddDelay"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		IsMenuAdOn = settings["IsMenuAdOn"].InnerText == "true";
		PromoCode = settings["PromoCode"].InnerText;
		NeedMoreGames = settings["NeedMoreGames"].InnerText == "true";
		MoreGamesPackageName = settings["MoreGamesPackageName"].InnerText;
		PublisherName = settings["PublisherName"].InnerText;
		if (GPlus.Instance) {
			GPlus.Instance.Create();
		}
		yield break;
	}

	public void ShowToast(string text) {
		AndroidNative.ShowToast(text);
	}

	public bool IsInternetAvailable() {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void ShowGplus() {
		if (GPlus.Instance) {
			GPlus.Instance.Show();
		}
	}

	public void HideGplus() {
		if (GPlus.Instance) {
			GPlus.Instance.Hide();
		}
	}

	/// <summary>Asks the player to rate the game; the answer comes back as RateCallBack.</summary>
	public void ShowRatePopup() {
		AndroidNative.ShowRateDialog(GameObjName, "RateCallBack");
	}
}
