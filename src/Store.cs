/*
 * Runs a store screen: on start it tweens the title, three offer panels and five buttons into
 * place one after another, then turns left clicks into actions. Each click is raycast from the
 * camera on this GameObject and matched by collider name. A match sets a pending flag, punches
 * that button's scale and schedules ButtonClick for 0.3 seconds later. ButtonClick clears each set
 * flag and then loads the Menu scene, starts a Google Play purchase for the first, second or third
 * SKU, or asks the ads manager to show more games.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
	public GameObject Store_Title, Store_Panel, Home_Btn, MoreGames_Btn;
	public GameObject No_Ads, Trucks, Levels;
	public GameObject Buy1_Btn,Buy2_Btn,Buy3_Btn;
	
	private GUITexture lvlcomtext, lvlcombox, next, title, mgames, fb, lvltext;
	private float xval, xdashval, ydashval, zval;
	private bool homeBool, lock1_buy,lock2_buy,lock3_buy,Mgbool;
	private	int nextlevel;
	private bool isnoads,islevelsunlocked,isbussunloak;
	/// <summary>
	/// Set in Start, so it refers to the most recently started Store and is null until one starts.
	/// </summary>
	public static Store obj;
	private bool onTimeclick,mgamesclicked;
	void Start () {
		obj = this;
		StoreGo();


	}
	/// <summary>
	/// Writes the string "true" for trucks 2 to 5; no key for truck 1 is written here.
	/// </summary>
	public void UnlockBuses()
	{
		PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
	}

	/// <summary>
	/// Does the same as UnlockBuses and also stores 11 under the levels-unlocked key.
	/// </summary>
	public void UnlockBusesandlevels()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
		PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
		PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
	}

	
	void Update()
	{

		if(Input.GetMouseButtonDown(0))
		{

			Ray raydir=camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit mousehit;


			// Physics.Raycast reports only the nearest hit, so a collider in front of a button
			// blocks it, and names must match exactly.
			if(Physics.Raycast(raydir, out mousehit))
			{
				if(mousehit.transform.name == "Home_Btn")
				{
					homeBool = true;
					iTween.PunchScale(Home_Btn.gameObject, iTween.Hash("x", 0.3,"y",0.3,"time",0.8,"islocal",true));
					// The 0.3 second delay lets the punch animation play before the action runs;
					// repeated clicks queue extra calls, but the first one clears the flag, so the
					// later calls do nothing.
					Invoke("ButtonClick", 0.3f);
					
				}
				if(mousehit.transform.name == "MoreGames_Btn")
				{
					Mgbool = true;
					iTween.PunchScale(MoreGames_Btn.gameObject, iTween.Hash("x", 0.3,"y",0.3,"time",0.8,"islocal",true));
					Invoke("ButtonClick", 0.3f);
					
				}
							

				if(mousehit.transform.name == "Buy1_Btn")
				{
					lock1_buy = true;
					iTween.PunchScale(Buy1_Btn.gameObject, iTween.Hash("x", 0.3,"y",0.3,"time",0.8,"islocal",true));
					Invoke("ButtonClick", 0.3f);


				}
				if(mousehit.transform.name == "Buy2_Btn")
				{
					lock2_buy = true;
					iTween.PunchScale(Buy2_Btn.gameObject, iTween.Hash("x", 0.3,"y",0.3,"time",0.8,"islocal",true));
					Invoke("ButtonClick", 0.3f);


				}
				if(mousehit.transform.name == "Buy3_Btn")
				{
					lock3_buy = true;
					iTween.PunchScale(Buy3_Btn.gameObject, iTween.Hash("x", 0.3,"y",0.3,"time",0.8,"islocal",true));
					Invoke("ButtonClick", 0.3f);


				}




			}
			
		}

	}
	
	/// <summary>
	/// Each flag is tested on its own in this order, so several pending actions can run in one
	/// call, even after LoadLevel is requested.
	/// </summary>
	void ButtonClick()
	{
		if(homeBool)
		{
			homeBool = false;
			Application.LoadLevel("Menu");
		}
		if (lock1_buy) {
			lock1_buy = false;
			// Buy1, Buy2 and Buy3 map to SKU indexes 0, 1 and 2, so allSkus needs at least three
			// entries.
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
		}
		if (lock2_buy) {
			lock2_buy = false;
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
		}
		if (lock3_buy) {
			lock3_buy = false;
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
		}
		if(Mgbool)
		{
			Mgbool = false;
			if((PromiseAdsManager.Instance))
			{
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
		}



	}
	
	/// <summary>
	/// Delays rise from 0.1 to 1.8 seconds, so items arrive one after another rather than together.
	/// </summary>
	void StoreGo()
	{
		iTween.MoveTo(Store_Title.gameObject, iTween.Hash("y", 4.4f,"time",0.6,"islocal",true,"delay", 0.1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(No_Ads.gameObject, iTween.Hash("z", -3.601804f,"time",0.6,"islocal",true,"delay", 0.3,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Trucks.gameObject, iTween.Hash("z", -3.601804f,"time",0.6,"islocal",true,"delay", 0.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Levels.gameObject, iTween.Hash("z", -3.601804f,"time",0.6,"islocal",true,"delay", 0.9,"easetype",iTween.EaseType.spring));

		
		iTween.ScaleTo(No_Ads.gameObject, iTween.Hash("x",1.1f,"y",1.07f,"time",0.5,"islocal",true,"delay",0.3,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Trucks.gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5,"islocal",true,"delay",0.6f,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Levels.gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5,"islocal",true,"delay",0.9f,"easetype",iTween.EaseType.spring));

		iTween.MoveTo(Home_Btn.gameObject, iTween.Hash("x", -3.73f,"y",-2f,"time",0.5,"islocal",true,"delay", 1.1,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Buy1_Btn.gameObject, iTween.Hash("x", 1f,"y",1f,"time",0.5,"islocal",true,"delay", 1.2,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Buy2_Btn.gameObject, iTween.Hash("x", 1f,"y",1f,"time",0.5,"islocal",true,"delay", 1.4,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Buy3_Btn.gameObject, iTween.Hash("x", 1f,"y",1f,"time",0.5,"islocal",true,"delay", 1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(MoreGames_Btn.gameObject, iTween.Hash("x", 4.17f,"y",-2f,"time",0.5,"islocal",true,"delay", 1.8,"easetype",iTween.EaseType.spring));

	}
	
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	
	void xdashfun (float  buttonwidth, float pageres, float minscreen)
	{
		xdashval = (buttonwidth*minscreen)/pageres;
	}
	
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	
	void zfun ()
	{
		zval = xval*ydashval;
	}
	
	/// <summary>
	/// The order matters because ydashfun and zfun read fields set by earlier steps; the result
	/// reduces to pageres / buttonheight. For example, width 200, height 100, pageres 1000 and
	/// minscreen 500 give xval 2, xdashval 100, ydashval 5 and zval 10. A zero divisor gives a
	/// float Infinity or NaN rather than an exception.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}
	
	
	void MovementControl(Vector2 position)
	{
		
	}
}
