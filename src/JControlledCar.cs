/*
 * Drives the player's car from on-screen touch state and runs the level flow around it. Awake
 * finds the scene's UI textures and panels by name, sizes them from the screen width, reads the
 * level number from the scene name and holds the car until the start button is tapped. Each
 * FixedUpdate reads flags published by multitouch, steerworking and swipe1, turns them into
 * steer and accel, applies automatic gear shifts and passes the result to HandleMotor from JCar.
 * Trigger and collision callbacks move the game into pickup, drop-off, completion or failure.
 * Static fields share that state, the camera view and the driver pose with other scripts.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : JCar {

	bool isaccelarate;
	bool isbrake;
	float steeringangle;
	bool isreverse;

	public static GameObject Destination;

	public static bool is_levelfailed;

	bool levelcomplete;

	string Gearvalue;

	/// <summary>
	/// Camera view number read by other scripts: 1 after Awake, 3 after start, 5 during pickup, and
	/// cycled by the camera button.
	/// </summary>
	public static int camview;

	bool ispark;

	GameObject driver;

	/// <summary>
	/// Refreshed every Update from the "Driverposition" object, while driverrotation takes the
	/// car's own rotation.
	/// </summary>
	public static Vector3 drivepos;

	public static Quaternion driverrotation;

	/// <summary>
	/// Overwritten in Awake from the scene name, so the initial value only holds before any level
	/// loads.
	/// </summary>
	public static int currentlevel = 1;
	public static float timeseconds;
	private string levelname;
	private GUITexture pausebg;

	public static bool gamepause;
	
	public GUIStyle pauseStyle;
	
	public static GUITexture pausesymbol;
	public static GUITexture camsymbol;
	
	public Texture2D startBtn;
	
	float xval;
	float xdashval;
	float ydashval, zval;

	GameObject MyLights;

	GameObject showArr;
	GameObject showArr2;
	GameObject showArr3;

	public static GameObject HelpPop;

	public static GameObject Pickup;
	public static GameObject charDrop;
	public GUIStyle guiStyle_help;
	public static bool destmove;
	public static bool destdrop;

	bool obsOnTruck;

	/// <summary>
	/// True while the car waits for the start button; FixedUpdate keeps the rigidbody kinematic and
	/// the pause and camera buttons ignore taps.
	/// </summary>
	bool showStart;

	public static bool disableLoadDrag;

	public static GameObject Levelfail_Box;

	public static GameObject Controls;

	int tempCount;

	bool cube1Hit;
	bool cube2Hit;
	bool cube3Hit;



	public static float totalScoreNsr;

	public static bool started;

	GUITexture start;
	GUITexture instructions;


	public static GUITexture timerBgg;


	public Font myGameFont;
	public GUIStyle myGUIStyle;
	GUIStyle startBtnStyle;
	Texture2D startBtnTex;


	bool ShowText;

	/// <summary>
	/// With automatic on, FixedUpdate shifts up above shiftUpRPM under positive accel and down
	/// below shiftDownRPM when above gear 1.
	/// </summary>
	public bool automatic = true;
	public float shiftDownRPM = 1500f;
	public float shiftUpRPM = 2700f;
	Vector3 pausePos = new Vector3 (0.21f, 0.3f, 1f);
	
	void Awake() {
		// Pause sets timeScale to 0, and that value persists across scene loads, so a level loaded
		// while paused would start frozen without this.
		Time.timeScale = 1;

		is_levelfailed = false;

		// GameObject.Find only returns active objects, so these panels are fetched here before
		// being deactivated; a later Find would not locate them.
		Levelfail_Box=GameObject.Find("LevelFail_Box").gameObject;
		Controls = GameObject.Find ("NewPlayareabtns").gameObject;
		Levelfail_Box.gameObject.SetActive (false);
		Controls.gameObject.SetActive (false);

		camview = 1;
	
		Pickup = GameObject.Find ("Pickup");
		charDrop = GameObject.Find ("CharDrop");
		charDrop.gameObject.SetActive (false);
		Destination = GameObject.Find ("Destination");

		pausesymbol = GameObject.Find ("pause").guiTexture;
		// Square button sized to 1/16 of screen width, e.g. 80×80 on a 1280-wide screen; the
		// camera button is 106×80 there.
		pausesymbol.pixelInset = new Rect (0, 0, Screen.width / 16, Screen.width / 16);
		camsymbol = GameObject.Find ("camsymbol").guiTexture;
		camsymbol.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 16);

		pausebg = GameObject.Find ("pausescreen").guiTexture;
		this.buttoncalculations (pausebg.gameObject.guiTexture.pixelInset.width, pausebg.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pausebg.pixelInset = new Rect (20, 35, (Screen.width) / ydashval, (Screen.width) / zval);
		pausebg.gameObject.SetActive (false);

		ispark = false;

		disableLoadDrag = false;
		levelname = Application.loadedLevelName;
		// The scene name must have an integer after its first five characters, or int.Parse
		// throws; a name whose remainder is "12" gives level 12.
		currentlevel = int.Parse (levelname.Substring (5));

		MyLights = GameObject.Find ("TruckLights");

		// Truck lights stay off for levels 1 through 10.
		if (currentlevel <= 10) {
			MyLights.gameObject.SetActive(false);
		}

		// HelpPop and instructions are only fetched on level 1 and stay null elsewhere, so code
		// using them must also check the level.
		if (currentlevel == 1) {
			HelpPop = GameObject.Find ("helpPop");
			HelpPop.guiTexture.pixelInset = new Rect (0f, 0f, Screen.width / 2.5f, Screen.width / 3.5f);
		}

		startBtnTex = Resources.Load ("startBtn") as Texture2D;

		timerBgg = GameObject.Find ("timerBG").guiTexture;

		print (
			"this is jalteria2222222.............");

		if (currentlevel == 1) {
			instructions = GameObject.Find ("instructionsPG").guiTexture;
			instructions.gameObject.SetActive (true);
			this.buttoncalculations (instructions.gameObject.guiTexture.pixelInset.width, instructions.gameObject.guiTexture.pixelInset.height, 1280, 480);
			instructions.pixelInset = new Rect (0f, 0f, (Screen.width) / ydashval, (Screen.width) / zval);
		}

		start = GameObject.Find ("start").guiTexture;
		showStart = true;
		start.gameObject.SetActive (true);

		this.buttoncalculations (start.gameObject.guiTexture.pixelInset.width, start.gameObject.guiTexture.pixelInset.height, 1280, 480);

		start.pixelInset = new Rect (Screen.width / 20f, Screen.height / -15f, Screen.width / 11.5f, Screen.height / 7.2f);

		this.buttoncalculations (timerBgg.gameObject.guiTexture.pixelInset.width, timerBgg.gameObject.guiTexture.pixelInset.height, 1280, 480);


		timerBgg.pixelInset = new Rect (0f, 0f, (Screen.width) / ydashval, (Screen.width) / zval);

		// The timer stays hidden until the start button is pressed.
		timerBgg.gameObject.SetActive (false);

		destmove = false;
		guiStyle_help.fontStyle = FontStyle.Bold;
		guiStyle_help.fontSize = Screen.width / 40;

		if (currentlevel == 1) {
			ShowText = true;
		}

		if(PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd (GameState.GAME_PLAY);
		}
	}

	// For X value
	void xfun(float buttonwidth,float buttonheight) 
	{
		xval = buttonwidth/buttonheight;
	}
	
	// For Xdash value
	void xdashfun(float buttonwidth,float pageres,float minscreen) 
	{
		xdashval = buttonwidth*minscreen / pageres;
	}
	
	// For Ydash value
	void ydashfun(float minscreen,float xdashval) 
	{
		ydashval = minscreen/xdashval;
	}
	
	// For Zed value
	void zfun() 
	{
		zval= xval*ydashval;
	}
	
	// For button calculations
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen) 
	{
		// The four steps reduce to ydashval = pageres/width and zval = pageres/height, so
		// minscreen cancels out and callers dividing Screen.width by them get the texture's
		// authored size scaled by Screen.width/pageres: a 640×240 inset on a 1920-wide screen
		// becomes 960×360.
		this.xfun(buttonwidth,buttonheight);
		this.xdashfun(buttonwidth,pageres,minscreen);
		this.ydashfun(minscreen,xdashval);
		this.zfun();
	}
	void Update () 
	{
		// Keyboard shortcuts: page up and page down shift gears, g toggles automatic, and t cycles
		// the drive mode Front→All→Back→Front.
		if (Input.GetKeyDown ("page up")) {
			ShiftUp ();
		}
		if (Input.GetKeyDown ("page down")) {
			ShiftDown ();
		}
		if (Input.GetKeyDown ("g")) {
			automatic = !automatic;
		}
		if (Input.GetKeyDown ("t")) {
			switch (wheelDrive) {
			case JWheelType.Front:
				wheelDrive = JWheelType.All;
				break;
			case JWheelType.Back:
				wheelDrive = JWheelType.Front;
				break;
			case JWheelType.All:
				wheelDrive = JWheelType.Back;
				break;
			}
			// WheelCollider torque persists until set again, so every wheel is cleared and none
			// keeps torque applied under the previous mode.
			foreach (WheelData wh in wheels) {
				wh.col.motorTorque = 0;
				wh.col.brakeTorque = 0;
			}		
		}

		// A press of mouse button 0 is tested against the pause, start and camera buttons, once a
		// frame: physics steps don't come once a frame.
		if (Input.GetMouseButtonDown (0)) {
			this.MovementControl (Input.mousePosition);
		}

		driver = GameObject.Find ("Driverposition");
		drivepos = driver.transform.position;
		driverrotation = transform.rotation;

	}

	void OnTriggerEnter(Collider other)
	{
		// Pickup switches to view 5 and holds the car with drag 1000, and the coroutine switches
		// back to view 3 after 2.5 seconds.
		if (other.gameObject.name == "Pickup") {
			camview = 5;
			Pickup.gameObject.SetActive(false);
			StartCoroutine(waitforpassengers(2.5f));
			Debug.Log("PickUp");

			rigidbody.drag = 1000;
			Pickup.gameObject.SetActive(false);
		}
		// On any level but 10, reaching the destination shows the drop-off and loads
		// "levelcomplete" after one second; level 10 loads "Gamewin" at once.
		if (other.gameObject.name == "Destination" && currentlevel != 10) {
			levelcomplete = true;
			charDrop.gameObject.SetActive (true);
			StartCoroutine (waitforpassengerdrop (10));
			StartCoroutine (AlternateWait(1.0f));
		} 
		
		else if (other.gameObject.name == "Destination" && currentlevel==10) {
			Application.LoadLevel("Gamewin");
		}

	}

	
	/// <summary>
	/// Sets destmove for other scripts and hides the touch controls, which also stops FixedUpdate
	/// from applying throttle.
	/// </summary>
	IEnumerator waitforpassengers(float sec)
	{ 
		print ("view:"+camview);
		destmove=true;
		multitouch.controls.gameObject.SetActive (false);
		rigidbody.drag = 1000;
		yield return new WaitForSeconds(sec);
		camview = 3;
	}

	IEnumerator waitforpassengerdrop(float sec)
	{ 
		Debug.Log("school reached");
		destdrop=true;
		multitouch.controls.gameObject.SetActive (false);
		rigidbody.drag = 1000;
		yield return new WaitForSeconds(sec);
	}

	IEnumerator AlternateWait(float delay) 
	{
		yield return new WaitForSeconds (delay);
		Application.LoadLevel("levelcomplete");
	}

	void FixedUpdate()
	{
		// Input comes from static flags set by other scripts, read once per physics step.
		isaccelarate = multitouch.accelG;
		isbrake = multitouch.deAccelG;
		steeringangle = steerworking.wheelAngle;
		isreverse = swipe1.swipegear;
		ispark = swipe1.park;
		timeseconds = -smooth.roundedRestSeconds;
		float steer = 0;
		float accel = 0;
		// Throttle only counts while the touch controls are active, so pickup, drop-off and
		// failure, which hide them, cut power. Forward throttle is negative and reverse positive,
		// and drag 0.7 releases the car from the 1000 set during pickup.
		if (isaccelarate && multitouch.controls.activeInHierarchy) { //coming from onscreen buttons
			if (isreverse) {
				accel = 3.5f;
				rigidbody.drag=0.7f;
			} else {
				rigidbody.drag=0.7f;
				accel = -7.5f;
			}
		} 
		else if(isbrake)
		{
			// Braking raises drag to 5, slowing the car while no throttle is applied.
			if(accel >= 0.0F)
			{
				float difference=accel/4;
				accel-=difference;
				rigidbody.drag = 5;
				
			}
			
		}
		// The wheel angle is clamped to ±100, divided by 95 and negated: 47.5 gives -0.5, and the
		// clamp limit gives -1.05.
		steer = -(Mathf.Clamp (steeringangle, -100.0f, 100.0f) / 95);
		
		// The else-if chain makes at most one shift per step. Forward throttle -7.5 in gear 1
		// shifts down to gear 0, where the negation below turns it into +7.5; reverse throttle
		// +3.5 in gear 0 shifts up to gear 1.
		if (automatic && CurrentGear == 1 && accel < 0) {
			ShiftDown ();
		} else if (automatic && CurrentGear == 0 && accel > 0) {
			ShiftUp ();
		} else if (automatic && MotorRPM > shiftUpRPM && accel > 0) {
			ShiftUp ();
		} else if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1) {
			ShiftDown ();
		}
		if (automatic && CurrentGear == 0) {
			accel = -accel;
		}

		HandleMotor (steer, accel);



		// Runs after HandleMotor, keeping the car kinematic until start is pressed.
		if (showStart) {
			rigidbody.isKinematic = true;
		}
		
	}
	
	
	/// <summary>
	/// Any collision with an object named or tagged "obstacle" freezes the car and fails the level.
	/// </summary>
	void OnCollisionEnter(Collision col) 
	{
		if (col.gameObject.name == "obstacle" || col.gameObject.tag == "obstacle" ) 
		{
			
			gameObject.rigidbody.isKinematic = true;
			
			LevelFail ();
		}
		
	}
	

	
	/// <summary>
	/// Static so other scripts can call it; it relies on the static textures and panels Awake
	/// assigned. It hides the HUD and controls, shows the fail box and requests the fail ad.
	/// </summary>
	public static void LevelFail()
	{
		is_levelfailed = true;
		
		pausesymbol.gameObject.SetActive(false);
		timerBgg.gameObject.SetActive(false);
		camsymbol.gameObject.SetActive(false);
		Levelfail_Box.gameObject.SetActive (true);
		Controls.gameObject.SetActive (false);
		
		if(PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd (GameState.LEVEL_FAIL);
		}
		print ("level fail ad came");
		disableLoadDrag = false;
	}
	
	
	
	void checkLoads()
	{
		StartCoroutine (waitforstart ());
		
		if (GameObject.Find ("Cube1") != null) {
			if(cube1Hit)
			{
				StartCoroutine (waitforstart ());
			}
			else
			{
				showStart=false;
			}
		}
		
		
		
		if (GameObject.Find ("Cube2") != null) {
			if(cube1Hit && cube2Hit)
			{
				StartCoroutine (waitforstart ());
			}
			else
			{
				showStart=false;
			}
		}
		
		if (GameObject.Find ("Cube3") != null) {
			if(cube1Hit && cube2Hit && cube3Hit)
			{
				StartCoroutine (waitforstart ());
			}
			else
			{
				showStart=false;
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Hides the start button for three seconds, then shows it again, along with the instructions
	/// on level 1.
	/// </summary>
	IEnumerator waitforstart()
	{
		showStart=false;
		yield return new WaitForSeconds (3);
		showStart = true;
		start.gameObject.SetActive (true);

		if(currentlevel==1){
			instructions.gameObject.SetActive(true);
		}
	}
	
	void MovementControl(Vector2 position)
	{
		// Pause only works after start. It mutes audio, freezes time and shows the pause screen;
		// nothing here resumes.
		if (pausesymbol.GetScreenRect ().Contains (position) && !showStart) {
			timerBgg.gameObject.SetActive(false);
			Controls.gameObject.SetActive(false);
			pausebg.gameObject.SetActive (true);

			if(AudioListener.volume != 0) {

				AudioListener.volume = 0;
			}
			Time.timeScale = 0;	
		}
		
		
		// Start needs the waiting state and a visible button. It enables controls, releases the
		// rigidbody, resets the timer, switches to view 3 and sets moveCarNow.startnow1.
		if (start.GetScreenRect ().Contains (position) && showStart && start.gameObject.activeInHierarchy) {

			multitouch.controls.SetActive (true);
			rigidbody.isKinematic=false;
			disableLoadDrag = true;
			showStart = false;
			started = true;
			camview=3;
			moveCarNow.startnow1 = true;

			smooth.ResetTimer ();
			start.gameObject.SetActive (false);
			timerBgg.gameObject.SetActive(true);
			if(currentlevel==1 && ShowText){
				print(
					"start pressed");
				ShowText=false;
				instructions.gameObject.SetActive(false);
			}

			
		}
		
		if (camsymbol.GetScreenRect ().Contains (position) && !showStart) {
			
			// Views below 4 step up by one, and 4 or above wraps to 2: 3→4, 4→2, and 5 after
			// pickup→2.
			if(camview<4)
			{
				camview=camview+1;
			}
			else{
				camview=2;
			}
		}
		
		
	}

	IEnumerator wait(float sec)
	{
		yield return new WaitForSeconds (sec);
	}

	void OnGUI()
	{
		myGUIStyle.font = myGameFont;

		// Level-1 help text stays on screen until the first start press clears ShowText.
		if (currentlevel == 1 && ShowText) {
			GUI.Label (new Rect (Screen.width / 4.2f, Screen.height / 3f, 1000, 1000), 
			           "Your Job is to pick the school children and \n drop them at school safely. \n Avoid the Traffic Vehicles on Your way. \n Go Ahead.", guiStyle_help);
		}
	}
	
}
