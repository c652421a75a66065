/*
 * Runs the level-complete screen: on start it tweens the title, car and buttons into place, rates
 * the finish time read from JControlledCar as one, two or three stars with a level score, adds
 * that score to the total stored in PlayerPrefs and raises the stored unlocked-level count. Star
 * textures are found by name, sized against a 1280-wide reference through the buttoncalculations
 * chain, then faded and scaled in one after another. OnGUI draws the stored total and this level's
 * score every frame. showRating must run before the star block, since it sets the flags that block
 * reads.
 */
using UnityEngine;

using System;

public class Levelcomplete : MonoBehaviour {
	public GameObject Crash_Car;
	public GameObject Home_Lc;
	public GameObject Share_Lc;
	public GameObject Next ;
	public GameObject LevelComplete_Bg;
	public GameObject LevelComplete_Title;

	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;

	public Texture2D GsignedIn;
	int fortotalscore;
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;

	/// <summary>
	/// Static fields keep their values across scene loads; nextlevel holds the level just finished
	/// and unlocklevel the one after it.
	/// </summary>
	public static int nextlevel;
	public static bool cameFromLevelCompeter ;

	public GUIText scoreTitle;
	public GUIText TotalscoreTitle;

	private int Score;
	private int TotoalScore;
	
	public GUIStyle GuiScore;
	private bool showAdOnStart = false;
	
	/// <summary>
	/// Starts at -60 and is overwritten with Time.time in Start; being static, it keeps the last
	/// value across scene loads.
	/// </summary>
	private static float  adshowenAt = -60f ; 
	
	/// <summary>
	/// showRating sets exactly one of these, and that flag picks the star animation in Start.
	/// </summary>
	bool draw2Stars;
	bool draw3Stars;
	bool draw1Stars;
	float _totalSecs;
	public static int levelscore ;
	public static bool levelcomplete;
	
	public static int unlocklevel ;
	public static int maxunlocked;
	
	public static bool inviteOneTime;

	Vector3 _star1pos = new Vector3 (0.131f, 0.010f, 5.0f );
	Vector3 _star2pos = new Vector3(0.245f, 0.09f, 5.0f );
	Vector3 _star3pos = new Vector3(  0.360f, 0.01f, 5.0f );
	
		
	
	bool rateUsclicked =false;
	bool mgamesclicked =false;
	
	void Start ()
	{
		LevelCompleteGo();
		Invoke("foradd", 0.04f);
		inviteOneTime = false;
		levelcomplete = true;

		// Example: finishing level 4 leaves nextlevel at 4 and unlocklevel at 5.
		nextlevel = JControlledCar.currentlevel;
		unlocklevel = nextlevel;
		unlocklevel++;

		// Must run before the score update below, because that update adds the levelscore this
		// call sets.
		showRating();

		PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score)+levelscore);

		fortotalscore= (PlayerPrefs.GetInt(gameEnum.Score) + levelscore);

		// Only raises the stored count, so replaying an earlier level never lowers progress.
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocklevel);
		}

		#region Draw Stars For Level Complete
		star1 = GameObject.Find ("1star").guiTexture;

		// Width and height come from the texture's current inset; 1280 is the reference page
		// width, and 480 cancels out in the calculation chain.
		buttoncalculations(star1.gameObject.guiTexture.pixelInset.width,star1.gameObject.guiTexture.pixelInset.height,1280f,480f);
		// Example: a 128x64 inset gives ydashval 10 and zval 20, so on a 1920-wide screen the star
		// becomes 192x96; height also scales by screen width, which keeps the aspect ratio.
		star1.pixelInset=new Rect(Screen.width/4.4f,Screen.height/2.1f,Screen.width/ydashval,Screen.width/zval);

		star2 = GameObject.Find ("2star").guiTexture;
		buttoncalculations(star2.gameObject.guiTexture.pixelInset.width,star2.gameObject.guiTexture.pixelInset.height,1280f,480f);
		star2.pixelInset=new Rect( Screen.width/4.4f,Screen.height/2.1f, Screen.width/ydashval,Screen.width/zval);

		star3 = GameObject.Find ("3star").guiTexture;
		buttoncalculations(star3.gameObject.guiTexture.pixelInset.width,star3.gameObject.guiTexture.pixelInset.height,1280f,480f);
		star3.pixelInset=new Rect( Screen.width/4.4f,Screen.height/2.1f, Screen.width/ydashval,Screen.width/zval);
		// Each extra star fades and scales in 0.4 seconds after the previous one, at delays of
		// 1.2, 1.6 and 2.0 seconds.
		if(draw1Stars ==true)
		{
			iTween.FadeTo( star1.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",1.2,"easetype","easeOutQuint"));
			iTween.ScaleTo( star1.gameObject, iTween.Hash("x",0.03f, "y",0.03,"time",0.4,"delay",1.2 ,"easetype","easeOutQuint"));
			
		}
		else if(draw2Stars ==true)
		{
			iTween.FadeTo( star1.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",1.2 ,"easetype","easeOutQuint"));
			iTween.ScaleTo( star1.gameObject, iTween.Hash("x",0.03 ,"y",0.03,"time",0.4,"delay",1.2 ,"easetype","easeOutQuint"));
			
			iTween.FadeTo( star2.gameObject, iTween.Hash("alpha",1, "time",0.3,"delay",1.6 ,"easetype","easeOutQuint"));
			iTween.ScaleTo( star2.gameObject, iTween.Hash("x",0.03 ,"y",0.03,"time",0.4,"delay",1.6 ,"easetype","easeOutQuint"));
		}
		else if(draw3Stars ==true)
		{
			iTween.FadeTo( star1.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",1.2 ,"easetype","easeOutQuint"));
			iTween.ScaleTo( star1.gameObject, iTween.Hash("x",0.03 ,"y",0.03,"time",0.4,"delay",1.2 ,"easetype","easeOutQuint"));
			
			iTween.FadeTo( star2.gameObject, iTween.Hash("alpha",1, "time",0.3,"delay",1.6 ,"easetype","easeOutQuint"));
			iTween.ScaleTo( star2.gameObject, iTween.Hash("x",0.03 ,"y",0.03,"time",0.4,"delay",1.6 ,"easetype","easeOutQuint"));
			
			
			iTween.FadeTo( star3.gameObject, iTween.Hash("alpha",1, "time",0.3,"delay",2.0 ,"easetype","easeOutQuint"));
			iTween.ScaleTo( star3.gameObject, iTween.Hash("x", 0.03 ,"y",0.03,"time",0.4,"delay",2.0 ,"easetype","easeOutQuint"));
			

		}
		#endregion
		showAdOnStart=true;

		adshowenAt =Time.time;
		
		GuiScore.fontStyle=FontStyle.Bold;
		// Integer division: a 1280-pixel-wide screen gives size 42.
		GuiScore.fontSize=Screen.width /30;
		// Unity's object bool test skips the ad when no manager instance exists.
		if (PromiseAdsManager.Instance) {
						PromiseAdsManager.Instance.ShowAd (GameState.LEVEL_COMPLETE);
				}
		
	}
	void Update ()
	{
		#region Level Complete
		if (Input.GetMouseButtonDown (0)) {
						Ray ray = camera.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out  hit)) {
								if (hit.transform.name == ("PlayBtn")) { 
								
									
										}
								

						}
			
				}
		

		#endregion

	
		
	}

	void LevelCompleteGo()
	{
		// Delays from 0 to 0.5 seconds stagger the entrances, and every target is a local
		// position.
		iTween.MoveTo(LevelComplete_Title.gameObject,iTween.Hash("x",0f,"y",3.6f,"time",0.6,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(Crash_Car.gameObject,iTween.Hash("z",(-1.48f),"time",0.6,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Crash_Car.gameObject,iTween.Hash("x",1.2,"y",1.2f,"time",0.6,"islocal",true,"delay",0.25,"easetype",iTween.EaseType.spring));

		iTween.MoveTo(Next.gameObject,iTween.Hash("x",0.360f,"y",-3.440f,"time",0.6,"islocal",true,"delay",0.5,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Home_Lc.gameObject,iTween.Hash("x",-6.47f,"y",-3.440f,"time",0.6,"islocal",true,"delay",0.3,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Share_Lc.gameObject,iTween.Hash("x",6.59f,"y",-3.440f,"time",0.6,"islocal",true,"delay",0.3,"easetype",iTween.EaseType.spring));
	}
	
	void foradd()
	{
		print ("LC ad");
	}
	void showRating()
	{
		print ("On ShowRating Fun");
		
		// Abs makes a negative timer rate the same as a positive one.
		_totalSecs = Math.Abs(JControlledCar.timeseconds);
		print ("time" + _totalSecs);

		// Example: 200 seconds falls in the middle band and gives two stars and 3000 points; 250
		// seconds or more gives one star and 1000.
		if(_totalSecs < 150.0f )
		{
			draw3Stars =true;
			levelscore = 5000;
				
		}
		else if(_totalSecs >= 150.0f && _totalSecs <250.0f  )
		{
			draw2Stars =true;
			levelscore =3000;
		}
		else
		{
			print ("GREAT.....SHOW 5 STARS" );
			levelscore =1000;
			draw1Stars=true;
		}
	}
	void OnGUI()
	{
		GuiScore.normal.textColor= Color.red;
		// Read from PlayerPrefs every frame, so it shows the total after Start has added this
		// level's score.
		GUI.Label(new Rect(Screen.width/1.7f, Screen.height/1.82f, 200, 100), ""+PlayerPrefs.GetInt(gameEnum.Score).ToString(),GuiScore);
		GUI.Label(new Rect(Screen.width/3.9f, Screen.height/1.82f, 200, 100), ""+levelscore.ToString(),GuiScore);
	
		
	}
	
	
	void authenticationSucceededEvent(string param)
	{}
	
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = buttonwidth * minscreen/ pageres;
	}
	void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen/xdashval;   
	}
	void zfun()
	{
		zval = xval * ydashval;
	}
	/// <summary>
	/// Order matters: ydashfun needs xdashval, and zfun needs both xval and ydashval. The chain
	/// reduces to ydashval = pageres / width and zval = pageres / height, so minscreen has no
	/// effect on the result.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
	void MovementControl(Vector2 position)
	{
	}
}
