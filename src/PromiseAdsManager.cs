/*
 * Decides, each time the game reaches a menu, win or loss screen, whether to show the Google+
 * button, a Chartboost interstitial, an AdMob interstitial or the rate prompt. ShowAd is the
 * single entry point. It checks the "NoAds" and "rated" flags stored in PlayerPrefs, and the
 * per-state lists AppodealData and AdmobXmlData, which it matches against the state's integer
 * value written as text. AdMob requests are chained: the first menu visit asks for an ad after 5
 * seconds, and each shown ad records its time in adshowenAt and schedules the next request
 * requestAt seconds later. Awake keeps the object alive across scene loads, and Start runs
 * LoadXMLData as a coroutine.
 */
using System.Collections;
using UnityEngine;




public class PromiseAdsManager : IntegerReadXML
{
	private static PromiseAdsManager _instance;
	
		
	/// <summary>
	/// Finds the manager in the scene on first use and caches it; returns null if none exists yet.
	/// </summary>
	public static PromiseAdsManager Instance {
		get {
		
		if(_instance == null)
				_instance = FindObjectOfType(typeof(PromiseAdsManager)) as PromiseAdsManager;		
			return _instance;
		}
	}
	
	
	/// <summary>
	/// Starts at -90 so the first cooldown check can pass early; with an AdDelayTime of 60,
	/// Time.time only needs to exceed -30, so an ad may show at once.
	/// </summary>
	public static float adshowenAt =-90f;
	public static int requestAt = 75;  //75secs
	bool firstTimeToMenu;

	void Awake () 
	{
		DontDestroyOnLoad(this);
		GameObjName = name;

		AdIDs.GetAllIDs();
		Debug.Log("Admob id : "+AdIDs.Admob_ID+" :: GameObj name :: " +GameObjName );	
	}
	
	// Use this for initialization
	void Start() {
		StartCoroutine( LoadXMLData());
	}

	public void ShowAd(GameState currentState)
	{
		// Only the first menu visit schedules the initial AdMob request; later requests are
		// chained from showAdmobFinalU5.
		if(!firstTimeToMenu && currentState == GameState.MENU)
		{
			firstTimeToMenu = true;
			Invoke("nextAdRequestTime",5);
		}
		if(currentState == GameState.LEVEL_FAIL|| currentState == GameState.LEVEL_COMPLETE||currentState == GameState.MENU)
		{
			if(IsInternetAvailable())
				ShowGplus();
		}
		else
		{
			HideGplus();
		}
				
		if(PlayerPrefs.GetString("NoAds","false") != "true")
		{
			if(AppodealData.Contains(((int)currentState).ToString()))
			{
				ShowChartBoostU5();
				Debug.Log("Renlatia Chartboost working.. " );	
			}
			
		}
			
		
		// On a win or loss, the rate prompt appears only when this branch is not taken (cooldown
		// still running or ads removed) and the player has not rated yet.
		if(Time.time> adshowenAt+ AdIDs.AdDelayTime && PlayerPrefs.GetString("NoAds","false") != "true" )
		{

			if(AdmobXmlData.Contains(((int)currentState).ToString()))
			{
				
				if(AdMobAndroid.isInterstitalReady())
				{	
					if(currentState == GameState.LEVEL_COMPLETE)
					{
						// Win and loss ads wait the configured number of seconds from
						// IntegerReadXML; other states show the ad at once.
						Invoke("showAdmobFinalU5",IntegerReadXML.levelCompAddDelay);
					}
					else if (currentState == GameState.LEVEL_FAIL)
					{
						Invoke("showAdmobFinalU5",IntegerReadXML.levelFailAddDelay);
					}
					else
					{
						showAdmobFinalU5();
					}

				}
				else
				{
					Debug.Log("Renlatia  Ad not readdy...");
				}
			}
			else
			{
				if(currentState == GameState.MENU && IsMenuAdOn)
					IsMenuAdOn = false;

			}
			
		}
		else if((currentState == GameState.LEVEL_COMPLETE || currentState == GameState.LEVEL_FAIL) && PlayerPrefs.GetString("rated","false") != "true" )
		{
			ShowRatePopup();
		}
			
		
	
	}

	void ShowChartBoostU5()
	{
		   
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			 
						
	}
	void showAdmobFinalU5()
	{
		AdMobAndroid.displayInterstital();

		// Recording the time restarts the AdDelayTime cooldown checked in ShowAd.
		adshowenAt = Time.time;
		Invoke("nextAdRequestTime",requestAt);
		Debug.Log("Renlatia  Ad readdy and Showing.....");

	}

	void nextAdRequestTime()
	{
		AdMobAndroid.requestInterstital(AdIDs.Admob_ID);
		Debug.Log("Renlatia requested Ad.");
	}
   

	
	//purchase callback
	public void RemoveAds()
	{
		PlayerPrefs.SetString("NoAds","true");
	}
	
	IEnumerator NextAdDelay(float waitTime)
	{
		CanShowAd = false;
		yield return new WaitForSeconds(waitTime);
		CanShowAd = true;
	}
	
	void PromoCallBack(string enteredCode)
	{

		if(enteredCode.ToLower() == PromoCode.ToLower())
		{
			if(PlayerPrefs.HasKey(PromoCode))
			{
				ShowToast("PromoCode used already");
			}	
			
		}
		else
		{
			ShowToast("PromoCode is incorrect..");
		}
	
	}

	public void  RateCallBack(string rateresult){

		// Any result longer than two characters counts as rated, which stops the rate prompt from
		// then on.
		if(rateresult.Length>2)
		{

			PlayerPrefs.SetString("rated","true");
		}
								
	}
	

	
	public void ShowMoreGamesNew()
	{

		// Opens one configured store page, skipped when the package name is too short or is this
		// game's own package; otherwise searches the store for the publisher's apps.
		if(Instance.NeedMoreGames)
		{
			if(MoreGamesPackageName.Length>3 && MoreGamesPackageName!= AdIDs.GamePackageName )
			{
				string url = "market://details?id=" +MoreGamesPackageName;
				Application.OpenURL(url);	
			}
			
		}else
		{
			string url = "market://search?q=pub:{0}";

			string request_string = string.Format(url, Instance.PublisherName);
			Application.OpenURL(request_string);
		}
		
	}
	
	
	
	 void OnGUI() {
  
	}
	
}
