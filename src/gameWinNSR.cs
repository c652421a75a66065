/*
 * Runs the level-complete screen. Start rates JControlledCar.timeseconds into a star tier and a
 * score, adds that score to the saved total, and raises the saved unlock count. It then sizes
 * several buttons to the screen width and queues iTween fades, scales and moves. Each frame,
 * Update sends a left-click to MovementControl, which loads the menu, the level select through the
 * loading scene, or the next level with its vehicle chosen. Static fields carry the level, the
 * score and some flags across scene loads.
 */
using System;
using UnityEngine;

public class gameWinNSR : MonoBehaviour
{
		/// <summary>
		/// Start looks these textures up by object name. MovementControl tests clicks against them,
		/// so Start must run first and each named object must be in the scene.
		/// </summary>
		private GUITexture       background;
		private GUITexture       rateUs;
		private GUITexture       lboard;
		private GUITexture       google;
		private GUITexture       achiev;
		private GUITexture       home;
		private GUITexture       retry;
		private GUITexture       lvlcomtext;
		private GUITexture       lvlcombox;
		private GUITexture       next;
		private GUITexture       title;
		private GUITexture       mgames;
		private GUITexture       fb;
		private GUITexture       lvltext;
		private GUITexture       boardGui;
		private GUITexture       InviteFb;
		private GUITexture       notSignedIn;
		public  Texture2D        GsignedIn;
	

		/// <summary>
		/// Scratch results of buttoncalculations. Its four helpers share them, Start reads them
		/// right after each call, and every call overwrites them.
		/// </summary>
		private float xval;
		
		private float xdashval;
	
		private float ydashval;
		
		private float zval;
		/// <summary>
		/// Starts as the finished level and goes up by one when Next is tapped. Being static, it
		/// outlives the scene.
		/// </summary>
		public static int nextlevel;
		public static bool cameFromLevelCompeter;
		/// <summary>
		/// Tween targets in viewport units, where 0 to 1 spans the screen across and up. z stays at
		/// 1.
		/// </summary>
		private Vector3 _lvltxtpos        = new Vector3(0.39f,0.73f,1f);
		private Vector3 _achpos           = new Vector3(0.31f,0.18f,1f);
		private Vector3 _lboardpos        = new Vector3(0.62f,0.18f,1f);
		private Vector3 _googlepos        = new Vector3(0.08f,0.03f,1f);
		private Vector3 _ratepos          = new Vector3(0.01f,0.845f,1f);
		private Vector3 _fbpos            = new Vector3(0.367f,0.13f,1f);
		private Vector3 _homepos          = new Vector3(0.08f,0.21f,1f);
		private Vector3 _retrypos         = new Vector3(0.784f,0.3f,1f);
		private Vector3 _mgamespos        = new Vector3(0.78f,0.21f,1f);
		private Vector3 _nextpos          = new Vector3(0.804f,0.43f,1f);
		private Vector3 _boardpos         = new Vector3(0.264f,0.344f,1f);
		private Vector3 _titlePos         = new Vector3(0.12f,0.79f,1f);
		private Vector3 _lvlconboxpos     = new Vector3(0.01f,0.079f,1f);
		private Vector3 InviteFbPos       = new Vector3(0.403f,0.21f,1f);
		private Vector3 _lvlcomtxtpos     = new Vector3(0.15f,0.2f,1f); 
		GUIStyle        textStyle          =new GUIStyle();
		private bool showAdOnStart;
		private bool draw2Stars;
		private bool draw3Stars;
		private bool draw1Stars;
		private float _totalSecs;
		private int Score;
		/// <summary>
		/// showRating sets this, and Start then adds it to the saved total under gameEnum.Score.
		/// </summary>
		public static int levelscore ;

		public static bool levelcomplete;
		public static int unlocklevel;
		public static int maxunlocked;
		private bool scoreDelay;
		/// <summary>
		/// Static, so the last value survives between scene loads; Start stamps it with Time.time.
		/// </summary>
		private static float adshowenAt = -60f;
		public Font scoreFont;
		public static bool inviteOneTimeGw;
		private bool rateUsclicked;
		private bool mgamesclicked;
	
		/// <summary>
		/// Order matters here: showRating must run before the saved score is updated, because it is
		/// what sets levelscore. Finishing level 3 gives unlocklevel 4.
		/// </summary>
		void Start(){
				levelcomplete = true;
				nextlevel = JControlledCar.currentlevel;
				unlocklevel = nextlevel;
				unlocklevel++;
				showRating();
				PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+ levelscore);
				// The saved unlock count only rises. Finishing level 3 with 6 already stored
				// leaves 6, and a missing key reads as 0, so the first win stores 2.
				if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
				{
					PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
				}
				
					lvltext = GameObject.Find("leveltext").guiTexture;
					retry = GameObject.Find("retry").guiTexture;
					next = GameObject.Find("next").guiTexture;
					rateUs = GameObject.Find("rateUs").guiTexture;
					google = GameObject.Find("google").guiTexture;
					lboard = GameObject.Find("lboard").guiTexture;
					achiev = GameObject.Find("achiev").guiTexture;
					home = GameObject.Find("home").guiTexture;
					// buttoncalculations reads the texture's current inset, so it must run before
					// that inset is overwritten. Running it again on an already sized texture
					// would scale the scaled size.
					buttoncalculations(home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height, 1280, 480);
					// This works out to width Screen.width*w/1280 and height Screen.width*h/1280.
					// Both follow the screen width, so the button keeps its aspect ratio.
					home.pixelInset = new Rect(0,0,Screen.width/ydashval, Screen.width/zval);

					mgames = GameObject.Find("mgames").guiTexture;
					buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280, 480);
					mgames.pixelInset = new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
					
					fb = GameObject.Find("fb").guiTexture;
					buttoncalculations(fb.gameObject.guiTexture.pixelInset.width, fb.gameObject.guiTexture.pixelInset.height, 1280, 480);
					fb.pixelInset = new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
					boardGui = GameObject.Find("board").guiTexture ;
					InviteFb = GameObject.Find("InviteFb").guiTexture;
					buttoncalculations(InviteFb.gameObject.guiTexture.pixelInset.width, InviteFb.gameObject.guiTexture.pixelInset.height, 1280, 480);
					InviteFb.pixelInset = new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
			
					background = GameObject.Find("BG").guiTexture;
					// The background is stretched to the full screen in pixels, ignoring its own
					// aspect ratio.
					background.pixelInset = new Rect(0, 0,Screen.width,Screen.height); 
				
						// The delays stagger the entrance: background at 0 s, level text at 0.2 s,
						// board at 0.6 s, then More Games, Home and Invite slide in at 1.4, 1.6
						// and 1.7 s.
						iTween.FadeTo(lvltext.gameObject,iTween.Hash("alpha",1,"time",0.3f,"delay",0.2f,"easetype","easeOutQuint"));
						iTween.ScaleTo(lvltext.gameObject,iTween.Hash("x",0,"y",0,"time",0.4f,"delay",0.2f,"easetype","easeOutQuint"));
						
						
						iTween.FadeTo(boardGui.gameObject,iTween.Hash("alpha",1,"time",0.3f,"delay",0.6f,"easetype","easeOutQuint"));
						iTween.ScaleTo(boardGui.gameObject,iTween.Hash("x",0,"y",0,"time",0.4f,"delay",0.6f ,"easetype","easeOutQuint"));
						
						iTween.MoveTo(home.gameObject,iTween.Hash("x",_homepos.x,"y",_homepos.y,"time",0.5f,"delay",1.6f,"easetype","easeOutQuint"));
						iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"time",0.5f,"delay",1.4f,"easetype","easeOutQuint"));
						
				        iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0,"easetype","easeincubic"));
				
				        
						iTween.MoveTo(InviteFb.gameObject,iTween.Hash("x",InviteFbPos.x,"y",InviteFbPos.y,"time",0.3f,"delay",1.7f,"easetype","easeOutQuint"));
					    showAdOnStart = true;
						adshowenAt= Time.time;
}
		private void checklogin ()
		{
			
				
		}
		
		void OnDisable(){
		}
		
		void Update(){

				// Only the press frame counts, so holding the button does not repeat the action.
				if(Input.GetMouseButtonDown(0))
				{
					 MovementControl(Input.mousePosition);
				}
				
				// This is rebuilt each frame as 6 minus Time.time, which counts from app start
				// rather than scene load. scoreDelay turns true once 6 seconds have passed since
				// launch and then stays true.
				float delayInSeconds = 6;
				delayInSeconds -= Time.time;
				if(delayInSeconds<=0)
				{
					scoreDelay=true;
					delayInSeconds = 2;
					
					
				}
				
				checklogin();
		}
		
		//winning points

		void showRating(){
				// The absolute value means a negative time is rated by its size. Under 150 s gives
				// 3 stars and 5000, 150 up to 250 s gives 2 stars and 3000, and anything else
				// gives 1 star and 1000; for example, 200 s scores 3000.
				_totalSecs = Math.Abs(JControlledCar.timeseconds);
				//retreiving bike score
				if(_totalSecs<150)
				{
					draw3Stars=true;
					levelscore=5000;
				}else if(_totalSecs>=150 && _totalSecs<250)
				{
					draw2Stars=true;
					levelscore =3000;
				}else
				{
					print("GREAT.....SHOW 5 STARS");
					draw1Stars=true;
					levelscore =1000;
				}	
				
		}
		/// <summary>
		/// The style is reset on every GUI pass and nothing is drawn with it here.
		/// </summary>
		private void OnGUI() {
			

				textStyle.fontSize = 20;
				textStyle.normal.textColor = Color.white;
				textStyle.font = scoreFont;

			
		

		}
	
		void authenticationSucceededEvent(string param)
		{
			
		}
	
		
		void xfun(float buttonwidth,float buttonheight){
				xval = buttonwidth/buttonheight;
		}
		
		void xdashfun(float buttonwidth, float pageres, float minscreen){
				xdashval = buttonwidth * minscreen/pageres;
		}
		
		void ydashfun(float minscreen , float xdashval){
			    ydashval = minscreen / xdashval;
		}
		
		void zfun(){
				zval = xval * ydashval;
		}
	
		/// <summary>
		/// Worked example for a 200×100 inset: xval = 2, xdashval = 200*480/1280 = 75, ydashval =
		/// 480/75 = 6.4, zval = 12.8. On a 1920-wide screen this gives 1920/6.4 = 300 by 1920/12.8
		/// = 150. minscreen cancels out.
		/// </summary>
		void buttoncalculations(float buttonwidth ,float buttonheight,float pageres, float minscreen){
			xfun(buttonwidth,buttonheight);
			xdashfun(buttonwidth,pageres,minscreen);
			ydashfun(minscreen,xdashval);
			zfun();
		}
		
		/// <summary>
		/// Each button gets its own if, so a tap inside overlapping rectangles fires every matching
		/// action.
		/// </summary>
		void MovementControl(Vector2 position){
			if(home.GetScreenRect().Contains(position)){
					Application.LoadLevel("Menu");	
			}
			
			// Retry goes through the loading scene with "LevelSelect" as its target, not straight
			// back into a level.
			if(retry.GetScreenRect().Contains(position)){
					Loading.levelName = "LevelSelect";
					Application.LoadLevel("Loading");
			}
			
			if(next.GetScreenRect().Contains(position)){
					// The flag and JControlledCar.started are set before the load so the next
					// scene sees them.
					cameFromLevelCompeter=true;
					nextlevel++;
					JControlledCar.started = false;
					// Levels 1–3 use truck1, 4–5 truck3, 6–7 truck4 and 8–10 truck5. Past 10,
					// selectedbike keeps its previous value.
					if (nextlevel == 1)
				{
						selectedBikeData.selectedbike = "truck1";
				}
					if (nextlevel == 2)
				{
						selectedBikeData.selectedbike = "truck1" ;
				}
					if (nextlevel == 3)
				{
						selectedBikeData.selectedbike = "truck1";
				}
					if (nextlevel == 4)
				{
						selectedBikeData.selectedbike = "truck3" ;
				}
					if (nextlevel == 5)
				{
						selectedBikeData.selectedbike = "truck3";
				}
					if (nextlevel == 6)
				{
						selectedBikeData.selectedbike = "truck4" ;
				}
					if (nextlevel == 7)
				{
						selectedBikeData.selectedbike = "truck4";
				}
					if (nextlevel == 8)
				{
						selectedBikeData.selectedbike = "truck5";
				}
					if (nextlevel == 9)
				{
						selectedBikeData.selectedbike = "truck5";
				}
					if (nextlevel == 10)
				{
						selectedBikeData.selectedbike = "truck5" ;
				}
					// For example, finishing level 3 and tapping Next sets "Level4" as the loading
					// scene's target.
					Loading.levelName = "Level"+nextlevel;
					Application.LoadLevel("Loading");
			}
			
			if(mgames.GetScreenRect().Contains(position) && (!mgamesclicked)){
				
			}

					// The flag makes only the first tap count while this screen stays loaded.
					if(rateUs.GetScreenRect().Contains(position) && !rateUsclicked){
					rateUsclicked = true;
					}


				
			
			if(google.GetScreenRect().Contains(position)){
				
			}
			
			if(lboard.GetScreenRect().Contains(position)){
				
			}
			
			if(achiev.GetScreenRect().Contains(position)){
				
			}	

			
			
			if(fb.GetScreenRect().Contains(position)){

					print("facebook button clicked on game win page");
				    
			}	
			
			// The flag is static, so other scripts can read it after this scene is gone.
			if(InviteFb.GetScreenRect().Contains(position)){
					print("this is invite friends button added");

						inviteOneTimeGw = true;
			}
			
		}
}
