using UnityEngine;
using System;
using System.Collections;

public class smooth : MonoBehaviour
{

	public Transform player;
	public GameObject[] trucks;
	public Vector3 relCameraPos;
	float relCameraPosMag;
	public float smooth1 = 6f;
	public static bool isnotReset = true;
	private Vector3 newPos;
	int camviewvalue;
    Vector3 camview1;
    Vector3 driverposition;
    Quaternion driverot;
	
	void Start () {

		// The level holds its trucks inactive: the one selectedBikeData names (truck1 when none is)
		// is activated, driven and followed.
		foreach (GameObject truck in trucks) {
			if (truck.name == (selectedBikeData.selectedbike ?? "truck1")) {
				truck.SetActive(true);
				player = truck.transform;
			}
		}
		camviewvalue = 1;
		StartCoroutine(wait(5));
        ResetTimer();
	}

	IEnumerator wait(float sec)
    {
		smooth1 = 1.2f;
		yield return new WaitForSeconds(sec);
		smooth1=6;
	}
	void FixedUpdate ()
	{
		camviewvalue = JControlledCar.camview;
        driverposition = JControlledCar.drivepos;
        driverot = JControlledCar.driverrotation;
        if (camviewvalue == 1) {  
        camview1 = new Vector3(5f, 16f, 45f);
        relCameraPos = Vector3.Lerp(relCameraPos, camview1 , (.5f) * Time.deltaTime);
		
            transform.position = Vector3.Lerp (transform.position, newPos, smooth1 * Time.deltaTime);
            SmoothLookAt ();
		} else if (camviewvalue == 2) {
            camview1 = new Vector3(5f, 32f, 45f);
            relCameraPos = Vector3.Lerp(relCameraPos, camview1, (.5f) * Time.deltaTime);

            transform.position = Vector3.Lerp(transform.position, newPos, smooth1 * Time.deltaTime);
            SmoothLookAt();
		} else
        {
            camview1 = driverposition;//dummy cam
            transform.position = driverposition;
            transform.rotation = driverot;
            
        }

		
		Vector3 baseTempPosition = player.position + relCameraPos;
		Vector3 noCollisionOffset = player.position + Vector3.up * relCameraPosMag;
		Vector3[] checkPoints = new Vector3[5];
		checkPoints [0] = baseTempPosition;
		checkPoints [1] = Vector3.Lerp (baseTempPosition, noCollisionOffset, 0.25f);
		checkPoints [2] = Vector3.Lerp (baseTempPosition, noCollisionOffset, 0.5f);
		checkPoints [3] = Vector3.Lerp (baseTempPosition, noCollisionOffset, 0.75f);
		checkPoints [4] = noCollisionOffset;
		
	for (int i=0; i<checkPoints.Length; i++)
		{
			if (ViewingPosCheck (checkPoints [i]))
				break;
		}
 }
	
	bool ViewingPosCheck (Vector3 checkPos)
	{
		
		newPos = checkPos;
		return true;
	}

	void SmoothLookAt ()
	{
		Vector3 relPlayerPosition = player.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation (relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
		
	}
	
	//timer function start
	
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds;
	string text;
	public Font myFont;  		//any font you want
	
	void OnGUI()
	{
		GUIStyle style = new GUIStyle();   //initializing the style
        style.font = myFont;
        style.normal.textColor = Color.white;   //adding color to the font
		style.fontSize = 20;                   //size of the font
          
		float t = Time.time - startTime;

        restSeconds = countDownSeconds - t;

            if (restSeconds == 60)
			{
				print("One Minute Left"); 
			}
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = Math.Abs(roundedRestSeconds % 60);
			displayMinutes = Math.Abs(roundedRestSeconds / 60);
			text = string.Format("{0:00}:{1:00}",displayMinutes,displaySeconds); // this line get time as 00:00 formate like this 

				GUI.Label(new Rect(Screen.width/2  - (100), Screen.height/20, 100, 50), text, style);
	}

	
	public static void ResetTimer() //can be called in any script as class name followed by the dot. // This function reset the time to start the timer again
	{
		startTime = Time.time;
    }
	//timer function End
	
}
