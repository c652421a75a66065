/*
 * Turns touches, left mouse clicks and the up/down arrow keys into the static accelG and deAccelG
 * flags, rebuilt every frame. Update clears both flags, restores idle pedal textures when no
 * finger is down, then passes each touch and any new click to MovementControl, which hit-tests the
 * point against both pedal rectangles. Start must run first, because it sizes the pedals and finds
 * the controls object that MovementControl checks.
 */
using UnityEngine;

/*Method 2: Multitouch Script that has static variables accelG and deAccelG, if true then
 * GPlayerController script should accelerate or de-accelerate. */

public class multitouch : MonoBehaviour
{
	/// <summary>
	/// Static, so these values are shared across instances; accelG and deAccelG hold only the
	/// current frame's input, since Update clears them before reading input.
	/// </summary>
	public static bool accelG,deAccelG,gearG;           //any time the program changes these variables, any script that has access to static variables in multitouch will be immediately updated
	public GUITexture Gbrake,GDrivee;                 //specify the graphic textures that we are working with
	GameObject gearsetup;
	public bool DriveBackwards, Drive;                       
	int BTouchCount;
	bool Released;
	
    public static GameObject controls; 

	/// <summary>
	/// Both pedals are tested independently, so a point inside both rectangles sets both flags;
	/// nothing happens while the controls object is inactive in the hierarchy.
	/// </summary>
	void MovementControl (Vector2 position) //automatically provided with a position for which you find yourself in accordance to your finger(s)
	{
        if (controls.activeInHierarchy)
        {
            if (GDrivee.GetScreenRect().Contains(position))                      //If you collide with a predetermined reigion, in this case it is the accelerator icon on your touch screen
            {
                accelG = true;
                print("accelaration");
                GDrivee.GetComponent<GUITexture>().texture = Resources.Load("Accel_Active") as Texture2D;              //change the texturre to have a highlight on it
            }
            if (Gbrake.GetScreenRect().Contains(position))                               //If you collide with breaking texture
            {
                deAccelG = true;
                print("deaccelaration");
                Gbrake.GetComponent<GUITexture>().texture = Resources.Load("Brake_Active") as Texture2D;
            }
        }
		
	}
	
	void Start ()
	{
		gearG = false;
		// Integer division happens before conversion: on a 1920x1080 screen the accelerator is
		// 160x270 pixels and the brake 160x180.
		GDrivee.pixelInset = new Rect(0f,0f,Screen.width/12,Screen.height/4);              //Pixel inset allows you to see the entire texture instead of the default smaller version
		Gbrake.pixelInset = new Rect(0f,0f,Screen.width/12,Screen.height/6);               //automatically it converts our object textures into a matched dementions according to our screen size for optimal view and balance
        controls = GameObject.Find("NewPlayareabtns");
	}
	
	void Update ()
	{
		// Clearing first means a flag is true only while its pedal or key is held this frame.
		accelG = false;
		deAccelG = false;
        
        if (Input.touchCount == 0)
        {
            // Highlights reset only on frames with no finger down, so while any finger stays on
            // screen an active texture remains even after its pedal is released.
            if (GDrivee.gameObject.GetComponent<GUITexture>().texture.name == "Accel_Active")
            {
                GDrivee.GetComponent<GUITexture>().texture = Resources.Load("Accel_idle") as Texture2D;
            }

            if (Gbrake.gameObject.GetComponent<GUITexture>().texture.name == "Brake_Active")
            {
                Gbrake.GetComponent<GUITexture>().texture = Resources.Load("Brake_idle") as Texture2D;
            }
        }
		
		Input.multiTouchEnabled = true;                                                 //Input multitouch enabled triggered, allows you to have multiple inputs at once
		
		for(int i = 0; i < Input. touchCount ; i++) 	                                //handle every current touch
		{
			MovementControl (Input.touches [i].position); 
		}
		
		// GetMouseButtonDown is true only on the frame of the click, so holding the mouse button
		// does not keep a flag set.
		if(Input.GetMouseButtonDown (0))                                               //single touches input
		{
			MovementControl (Input.mousePosition);
		}
		
		//The rest is basically for keyboard support but not really flexible
		if (Input.GetKey ("up") && Input.multiTouchEnabled) { 
			accelG = true; 
			print ("SpaceGotPressed");
		}
        if (Input.GetKey("down") )
            {
			deAccelG = true;
		}
	}
	
	void OnMouseDrag ()
	{ 
	}
}
