/*
 * Handles taps on the game-win screen's buttons. Each button plays a punch-scale animation, then
 * runs its action 0.3 seconds later through a name-based Invoke.
 */
using UnityEngine;

public class GameWin_Click : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Branches on the object's own name, so a button only works if it is named exactly as below.
	/// </summary>
	void OnMouseDown(){
		if (gameObject.name == "HomeBtn_Gm"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("HomeActionGm",.3f);
			
		}
		if (gameObject.name == "MoreGameBtn_Gm"){
			iTween.PunchScale(gameObject, iTween.Hash("x",.3,"y",.3,"time",.8,"islocal",true));
			Invoke("MoreGameActionGm",.3f);
			
		}
		
	}
	void HomeActionGm(){
		Application.LoadLevel("Menu");
		
	}
	
	/// <summary>
	/// The more-games action only prints a line.
	/// </summary>
	void MoreGameActionGm(){
		print("MoreGames");
	}
}
