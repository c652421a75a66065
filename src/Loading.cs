/*
 * Spins a wheel while the scene named in the static levelName streams in, then loads that scene
 * one second after streaming reports complete.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	GUITexture loadTexture;
	public static string levelName = string.Empty;
	
	public Texture2D wheelTexture;
	Rect wheelPosition;
	Vector2 wheelCenter;
	float min;
	
	float angle = 10.0F;
	bool loading;
	Vector2 deltaPivot = Vector2.zero;
	
	// Use this for initialization
	void Start () {
		// The wheel is a square one eighth of the screen width, centred horizontally; on 1280x720
		// it is 160 pixels wide at x 560 and y about 411.
		wheelPosition = new Rect(Screen.width/2 - Screen.width/16, Screen.height/1.75f, Screen.width/8f, Screen.width/8f);
		
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width  * 0.5f,
		                               Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the wheel 100 degrees per second.
		angle += 100f * Time.deltaTime;
		
		float prog = Application.GetStreamProgressForLevel(levelName);
		
		if(min<=prog)
			min++;
		
		if(Application.GetStreamProgressForLevel(levelName) == 1.0f && !loading)
		{
			loading = true;
			StartCoroutine(wait());
		}
		print("min" + min);
	
	}
	
	void OnGUI()
	{
		// Saving and restoring the GUI matrix limits the rotation to the wheel alone.
		Matrix4x4 oldMat = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = oldMat;
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(levelName);
	}
}
