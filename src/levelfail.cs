/*
 * Runs the level-fail screen. Start sizes its textures against a 1280×800 layout and, if
 * JControlledCar reports a failure, stops the car and schedules an ad. Update polls clicks every
 * frame and plays the entrance tweens once. Tapping a button gives it a punch tween, then a
 * delayed Invoke goes home, reloads the current level through the loading scene, or opens more
 * games.
 */
using UnityEngine;

public class levelfail : MonoBehaviour {

public GUITexture BlackBg;
public GUITexture Crash_Car;
public GUITexture Home;
public GUITexture Retry;
public GUITexture Moregames_Btn;
/// <summary>
/// The reference layout that the texture pixel sizes are given in. Sizes scale by the ratio of
/// screen size to these.
/// </summary>
private float buildTexPageWidth=1280;
private float buildTexPageHeight=800;
int reloadlevel;
private bool mgamesclicked;
private bool failCame;
	
	void Awake() {
	}

	
void Start () {
	
	Sizers();
if(JControlledCar.is_levelfailed){
		
		print("1No:"+reloadlevel);
		JControlledCar.started = false;
		// The ad is delayed 0.4 s instead of shown at once.
		Invoke("foradd", 0.4f);
	}
	
}

	
	void Update () {

	ButtonEvent();

	// failCame keeps LevelFailCome to a single run, because is_levelfailed can stay true across
	// many frames.
	if(JControlledCar.is_levelfailed && !failCame) {
	failCame = true;
	LevelFailCome();
			}
	
	
}

	void Sizers() {

// On a 1920×1200 screen, BlackBg becomes 480×480 and Crash_Car 918×651.
BlackBg.pixelInset = new Rect(0,0,Screen.width*(320/buildTexPageWidth), Screen.height*(320/buildTexPageHeight));
Crash_Car.pixelInset = new Rect(0,0,Screen.width*(612/buildTexPageWidth), Screen.height*(434/buildTexPageHeight));
GuiTextureSizer(Retry, 174f,  89f);
GuiTextureSizer(Home, 174f,  89f);
GuiTextureSizer(Moregames_Btn, 282f, 89f);
	}

	
void ShakeComplete(){
			print("add is comming after animation");

	}



	void foradd(){
		
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
			print("LF ad");
	
}
	
 	public void LevelFailCome(){
							print("tween");
		   iTween.MoveTo(Crash_Car.gameObject, iTween.Hash("x", 0.25f, "y", 0.3f, "time",0.6f,"islocal",true,"delay",0.1f,"easetype", iTween.EaseType.spring));					
		   iTween.ScaleTo(Crash_Car.gameObject, iTween.Hash("x", 0.05f,"y",0.05f,"time",0.6f,"islocal",true,"delay",0.15f,"easetype", iTween.EaseType.spring));	


		   iTween.ScaleTo(Home.gameObject, iTween.Hash("x", 0.08f,"y",0.06f,"time",0.5f,"islocal",true,"delay",0.3f,"easetype", iTween.EaseType.spring));
		   iTween.ScaleTo(Retry.gameObject, iTween.Hash("x", 0.08f,"y",0.06f,"time",0.5f,"islocal",true,"delay",0.4f,"easetype", iTween.EaseType.spring));	
		iTween.ScaleTo(Moregames_Btn.gameObject, iTween.Hash("x", 0.06f,"y",0.06f,"time",0.5f,"islocal",true,"delay",0.5f,"easetype", iTween.EaseType.spring));	
			
			print("b4:"+Time.timeScale);
}

void StopPlay(){
	Time.timeScale = 0.0f;
	 print("after:"+Time.timeScale);
}	
	
	void ButtonEvent(){
		
		if(Input.GetMouseButtonDown(0)){		
			    if(Home.GetScreenRect().Contains(Input.mousePosition)){
					// Invoke runs on scaled time, so the delayed scene load would never fire while
					// timeScale is 0. It is restored to 1 first.
					Time.timeScale = 1.0f;
					iTween.PunchScale(Home.gameObject, iTween.Hash("x", -0.02,"y",-0.02,"time",0.3f,"delay",0,"islocal",true));
					Invoke("ForHome",0.35f);
				}
				
				
				if(Retry.GetScreenRect().Contains(Input.mousePosition)){

					// The ad call is skipped when no manager instance exists.
					if(PromiseAdsManager.Instance){
						
						PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
					}
					Time.timeScale = 1.0f;
					iTween.PunchScale(Retry.gameObject, iTween.Hash("x", -0.02,"y",-0.02,"time",0.5f,"delay",0,"islocal",true));
					Invoke("ForPlay",0.35f);
				}	
				
				
				
				if(Moregames_Btn.GetScreenRect().Contains(Input.mousePosition) && !mgamesclicked){
					iTween.PunchScale(Moregames_Btn.gameObject, iTween.Hash("x", -0.02,"y",-0.02,"time",0.3f,"delay",0,"islocal",true));
					Invoke("ForMoregames",0.35f);
				}
				
				}
		
		}
	
	void ForPlay(){
		
		
			reloadlevel = JControlledCar.currentlevel;
			
			// For example, failing level 3 sets "LEVEL3" as the loading scene's target.
			Loading.levelName = "LEVEL"+reloadlevel;
			Application.LoadLevel("Loading");

			
		}
		
		void ForHome(){
			
			
			Application.LoadLevel("Menu");

			
		}

   void ForMoregames(){
		
			if(PromiseAdsManager.Instance){
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
		
	}


	/// <summary>
	/// Width and height scale separately, so the aspect ratio follows the screen. Retry at 174×89
	/// on 1920×1200 becomes 261×133.5.
	/// </summary>
	void GuiTextureSizer(GUITexture element,float textureWidth, float textureHeight){
		element.pixelInset= new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}
