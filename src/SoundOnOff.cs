/*
 * Keeps the sound setting in PlayerPrefs and mirrors it on the AudioListener volume and on a
 * GUITexture icon. Start seeds a default on the first run, then applies the saved value. Each
 * click flips the value.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {

	public Texture onTexture;	
	public Texture OffTexture;
	// Use this for initialization
	void Start () {

		// Must run before CheckSound: on a first run "Sound" is still unset, and CheckSound treats
		// anything other than "On" as off.
		FirstTimeSoundOn();
		CheckSound();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// A GUITexture has no collider, so clicks are found by testing the mouse position against
		// its screen rect on the press frame.
		if ( guiTexture.GetScreenRect().Contains(Input.mousePosition) &&   Input.GetMouseButtonDown(0)){
			Debug.Log("SoundClicked");
			SwitchSound();
			
			
			
		}
	}
	
	void FirstTimeSoundOn(){
     
		// GetInt returns 0 for a missing key, so this runs only until the flag is saved as 1.
		if (PlayerPrefs.GetInt("OneTimeSoundCheck") == 0){
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");
			PlayerPrefs.SetInt("OneTimeSoundCheck",1);
			AudioListener.volume = 1;
		
		}
	}
	
	void CheckSound(){
		// Any stored value other than exactly "On", including an empty one, mutes the sound.
		if (PlayerPrefs.GetString("Sound") != "On"){
			AudioListener.volume = 0;
			guiTexture.texture = OffTexture;
		}
		else{
			AudioListener.volume = 1;
			guiTexture.texture = onTexture;	
			
		}
		
		
	
		
	}
	
	/// <summary>
	/// The saved string decides the new state, not the current volume, so the icon, volume and
	/// saved value stay in step.
	/// </summary>
	void SwitchSound(){
		if (PlayerPrefs.GetString("Sound") != "On"){
			guiTexture.texture = onTexture;
			Debug.Log("On");
			PlayerPrefs.SetString("Sound","On");
			AudioListener.volume = 1;
		}
		
		else{
			AudioListener.volume = 0;
			guiTexture.texture = OffTexture;
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log("Off");
		}
		
	}
}
