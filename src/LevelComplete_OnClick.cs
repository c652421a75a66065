/*
 * Drives the level-complete screen. Start reads the level just played from JControlledCar and
 * derives the next and unlock levels into static fields. Taps then go home, share through
 * IntegerMoreGames, or advance. Advancing picks the truck for the new level and routes through the
 * Loading scene. Static fields outlive the scene load, so later scenes can read them.
 */
using UnityEngine;

public class LevelComplete_OnClick : MonoBehaviour {
	/// <summary>
	/// Start resets this to false each time the screen opens.
	/// </summary>
	public static bool inviteOneTime;
    public static bool cameFromLevelCompeter =false;

	bool rateUsclicked,mgamesclicked;
	bool draw2Stars,draw3Stars,draw1Stars; 
	public static int levelscore;
	public static bool levelcomplete;
	/// <summary>
	/// One past the level just finished: finishing level 3 gives 4.
	/// </summary>
	public static int unlocklevel;
	public static int maxunlocked;
	public static int nextlevel;
	float _totalSecs;int Score;
	
	void Start () {
		inviteOneTime=false;
		levelcomplete = true;
		
        // Start copies currentlevel here. NextAction increments it, so nextlevel is the finished
        // level until Next is tapped.
        nextlevel = JControlledCar .currentlevel;
		unlocklevel = nextlevel;
		unlocklevel++;

	}

	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown(){
		if (gameObject.name == "HomeBtn_Lc"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("HomeActionLc",.3f);
			
		}
		if (gameObject.name == "NextBtn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("NextAction",.3f);
			print(".......");				
		}
		
		if(gameObject.name == "ShareBtn") {
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("ShareAction",.3f);
			
		}
		
	}
	
	void HomeActionLc(){
		Application.LoadLevel("Menu");

	}
	/// <summary>
	/// Reached 0.3 seconds after the Share tap, once the punch animation has begun.
	/// </summary>
	void ShareAction()
	{
		print("Share");
        IntegerMoreGames.Share();
	}
	
	void NextAction(){
        // Raised before leaving, so the next scene can tell it was entered from this screen.
        cameFromLevelCompeter = true;
		nextlevel++;
        // Clearing started lets the car script begin the new level fresh instead of carrying the
        // old run's state.
        JControlledCar.started = false;
        // Maps the new level to a truck: 1-2 use truck1, 3 truck2, 4-5 truck3, 6-7 truck4, and
        // 8-10 truck5. Any other level keeps the previous selection. Example: finishing level 5
        // makes nextlevel 6, which selects truck4.
        if(nextlevel == 1){
        selectedBikeData.selectedbike = "truck1";
      }

      if(nextlevel == 2){
        selectedBikeData.selectedbike = "truck1";
      }

      if(nextlevel == 3){
        selectedBikeData.selectedbike = "truck2";
      }

      if(nextlevel == 4){
        selectedBikeData.selectedbike = "truck3";
       }
    
      if(nextlevel == 5){
       selectedBikeData.selectedbike = "truck3";
      }

      if(nextlevel == 6){
        selectedBikeData.selectedbike = "truck4";
      }
    
      if(nextlevel == 7){
        selectedBikeData.selectedbike = "truck4";
      }

      if(nextlevel == 8){
        selectedBikeData.selectedbike = "truck5";
      }
    
      if(nextlevel == 9){
        selectedBikeData.selectedbike = "truck5";
      }

      if(nextlevel == 10){
        selectedBikeData.selectedbike = "truck5";
      }

		Debug.Log("Next Clicked ");
        // The target name must be set before Loading opens, because the loader reads it: nextlevel
        // 6 gives "Level6".
        Loading.levelName = "Level"+nextlevel;
        Application.LoadLevel("Loading");
	}
}
