/*
 * Handles taps on the store screen's buttons by object name. Each tap punches the button's scale
 * and calls a handler 0.3 seconds later: Home loads the Menu scene, and every other button only
 * prints.
 */
using UnityEngine;

public class Store_OnClick : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The checks are independent ifs, but only one can match, because each compares the same name.
	/// </summary>
	void OnMouseDown(){
		if (gameObject.name == "Homebtn_Store"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("HomeActionStore",.3f);
			
		}
		if (gameObject.name == "MoreGamesbtn_Store"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("MoreGameActionStore",.3f);
			
		}
		// The noads, trucks and levels buttons all schedule the same handler as the more-games
		// button.
		if (gameObject.name == "noads"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("MoreGameActionStore",.3f);
			
		}
		
		if (gameObject.name == "trucks"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("MoreGameActionStore",.3f);
			
		}
		if (gameObject.name == "levels"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("MoreGameActionStore",.3f);
			
		}
		
	}
	/// <summary>
	/// The 0.3 second delay lets the punch animation start before the scene is replaced.
	/// </summary>
	void HomeActionStore(){
		Application.LoadLevel("Menu");
		
	}
	
	void MoreGameActionStore(){
		print("MoreGames");
	}
}
