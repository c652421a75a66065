/*
 * Draws a level-select grid of ten IMGUI buttons. It reads the saved unlock count once at start
 * and loads level n only when that count is at least n; level 1 is always open.
 */
using UnityEngine;

public class levels : MonoBehaviour {
int levelcompletecheck1;

	// Use this for initialization
	void Start () {
		// Read only once, so an unlock saved while this scene is open is not seen. A missing key
		// reads as 0, leaving only level 1 open.
		levelcompletecheck1 = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		// Three columns sit at 1/6, 1/3 and 1/2 of the width, and rows at height/8, /3.5 and
		// /2.25. Each button is an eighth of the screen in each direction.
		Rect rect1 = new Rect(Screen.width/6,Screen.height/8,Screen.width/8,Screen.height/8);
        Rect rect2 = new Rect(Screen.width/3,Screen.height/8,Screen.width/8,Screen.height/8);
		Rect rect3 = new Rect(Screen.width/2,Screen.height/8,Screen.width/8,Screen.height/8);
		
		Rect rect5 = new Rect(Screen.width/6,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		Rect rect6 = new Rect(Screen.width/3,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		Rect rect7 = new Rect(Screen.width/2,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		
		Rect rect8 = new Rect(Screen.width/6,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		Rect rect9 = new Rect(Screen.width/3,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		Rect rect10 = new Rect(Screen.width/2,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		
		// Level 10 sits alone in the middle column of a fourth row.
		Rect rect11 = new Rect(Screen.width/3,Screen.height/1.6f,Screen.width/8,Screen.height/8);
		// Level 1 has no check and always loads.
		if(GUI.Button(rect1, "LEVEL 1")){
			Application.LoadLevel("LEVEL1");
		}
		
		if(GUI.Button(rect2, "LEVEL 2")){
			// The two tests together mean a stored count of at least 2. A count of 4, stored after
			// finishing level 3, opens levels 1 to 4.
			if(levelcompletecheck1>1||levelcompletecheck1==2){
			Application.LoadLevel("LEVEL2");
			}
		}
		
		if(GUI.Button(rect3, "LEVEL 3")){
			if(levelcompletecheck1>2||levelcompletecheck1==3){
			Application.LoadLevel("LEVEL3");
			}
		}
		
		if(GUI.Button(rect5, "LEVEL 4")){
			if(levelcompletecheck1>3||levelcompletecheck1==4){
			Application.LoadLevel("LEVEL4");
			}
		}
		
		if(GUI.Button(rect6, "LEVEL 5")){
			if(levelcompletecheck1>4||levelcompletecheck1==5){
			Application.LoadLevel("LEVEL5");
			}
		}
		
		if(GUI.Button(rect7, "LEVEL 6")){
			if(levelcompletecheck1>5||levelcompletecheck1==6){
			Application.LoadLevel("LEVEL6");
			}
		}
		
		if(GUI.Button(rect8, "LEVEL 7")){
			if(levelcompletecheck1>6||levelcompletecheck1==7){
			Application.LoadLevel("LEVEL7");
			}
		}
		
		if(GUI.Button(rect9, "LEVEL 8")){
			if(levelcompletecheck1>7||levelcompletecheck1==8){
			Application.LoadLevel("LEVEL8");
			}
		}
		
		if(GUI.Button(rect10, "LEVEL 9")){
			if(levelcompletecheck1>8||levelcompletecheck1==9){
			Application.LoadLevel("LEVEL9");
			}
		}
		// A tap on a locked level does nothing, and there is no message.
		if(GUI.Button(rect11, "LEVEL 10")){
			if(levelcompletecheck1>9||levelcompletecheck1==10){
			Application.LoadLevel("LEVEL10");
			}
		}
	}
}
