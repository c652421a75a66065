/*
 * Routes main-menu and settings button taps by object name. Each tap punches the button inward,
 * then calls its action after a short Invoke delay. The actions load scenes, tween the menu
 * panels, or open more games.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		if (gameObject.name == "Play_Btn"){
			// The negative punch makes the button shrink briefly rather than swell.
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			// Play waits 0.3 seconds; the other buttons wait 0.2.
			Invoke("playBtnAction",.3f);
			
		}
		if (gameObject.name == "Setting_Btn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			Invoke("SettinBtnAction",.2f);
			
		}
		if (gameObject.name == "Moregames_Btn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			Invoke("MoregameBtnAction",.2f);
			
		}
		if (gameObject.name == "MG_Btn_Sett"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			Invoke("MoregameBtnAction",.2f);
			
		}
		if (gameObject.name == "Home_Btn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			Invoke("HomeBtnAction",.2f);
			
		}
		// Sound_Btn only animates here; no action is scheduled.
		if (gameObject.name == "Sound_Btn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			
			
		}
		if (gameObject.name == "Store_Btn"){
			iTween.PunchScale(gameObject, iTween.Hash("x",-.3,"y",-.3,"time",.8,"islocal",true));
			Invoke("StoreBtnAction",.2f);
			
		}
		
	}
	/// <summary>
	/// Sets the target before loading the Loading scene, which then opens TruckSelection.
	/// </summary>
	void playBtnAction(){
        Loading.levelName = "TruckSelection";
        Application.LoadLevel("Loading");
		
	}
	
	/// <summary>
	/// Slides the main menu out and the settings panel in, through the shared menu instance.
	/// </summary>
	void SettinBtnAction(){
		menu.instance.Menu_Tween_Go();
		menu.instance.Sett_Tween_Come();
		
	}
	
	void MoregameBtnAction(){
        PromiseAdsManager.Instance.ShowMoreGamesNew();
		print("for moregames");
	}
	void HomeBtnAction(){
		Application.LoadLevel("Menu");
		
	}
	void StoreBtnAction(){
		Application.LoadLevel("Store");
		
	}
}
