/*
 * The engine's part for the example and the tests: builds the objects that the scenes "level1" (any
 * level), "levelcomplete" and "Gamewin" hold, with their inspector fields set, as Unity would load
 * them from the scene files. GUI textures stand at fractions of the screen; world objects one unit
 * to a screen pixel.
 */
using UnityEngine;

public static class Scenes
{
	/// <summary>Empties the engine and opens the named scene, building the next scene at each LoadLevel.</summary>
	public static void Open(string name)
	{
		Host.Reset();
		Host.LevelLoaded = Build;
		Host.OpenScene(name);
		Build(name);
	}

	public static void Build(string name)
	{
		if (name.ToLower().StartsWith("level") && char.IsDigit(name[name.Length - 1])) Level();
		else if (name == "levelcomplete") LevelComplete();
		else if (name == "Gamewin") GameWin();
	}

	public static GUITexture Gui(string name, float x, float y, float width = 100, float height = 60)
	{
		GUITexture t = new GameObject(name).AddComponent<GUITexture>();
		t.transform.position = new Vector3(x, y, 0);
		t.transform.localScale = new Vector3(0, 0, 1);
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	public static GameObject Solid(string name, Vector3 position, Vector3 size)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<BoxCollider>();
		g.transform.position = position;
		g.transform.localScale = size;
		return g;
	}

	public static Camera MainCamera()
	{
		GameObject g = new GameObject("Main Camera");
		g.tag = "MainCamera";
		g.transform.position = new Vector3(0, 0, -10);
		return g.AddComponent<Camera>();
	}

	/// <summary>A truck with a rigidbody and four wheels, front and back, of which wheelDrive drives some.</summary>
	public static T Truck<T>(string name, Vector3 position) where T : JCar
	{
		GameObject g = Solid(name, position, new Vector3(2, 2, 5));
		g.AddComponent<Rigidbody>();
		T car = g.AddComponent<T>();
		car.wheels = new WheelData[4];
		for (int i = 0; i < 4; i++)
			car.wheels[i] = new WheelData { col = new GameObject(name + "_wheel" + i).AddComponent<WheelCollider>(), end = i < 2 ? JWheelType.Front : JWheelType.Back };
		return car;
	}

	/// <summary>A level: the five trucks, the pause screen, the fail box, the pedals, steering wheel and gear knob, the pickup, the school, money, the HUD, the camera, the navigator and the traffic.</summary>
	static void Level()
	{
		GameObject[] trucks = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			trucks[i] = Truck<JControlledCar>("truck" + (i + 1), new Vector3(0, 1, 0)).gameObject;
			trucks[i].SetActive(false);
		}
		new GameObject("Driverposition");
		new GameObject("TruckLights");

		// The pause screen's and the fail box's textures lie under the controls (pause's Black covers the screen).
		Gui("pausescreen", 0.2f, 0.2f).gameObject.AddComponent<pausescreen>();
		foreach (string part in new[] { "pauseText", "retry", "home", "mgames", "close", "Black" }) Gui(part, 0, 0);

		GUITexture[] failParts = { Gui("failBlack", 0, 0), Gui("failCrashCar", 0.25f, 0.3f), Gui("failHome", 0.3f, 0.1f), Gui("failRetry", 0.5f, 0.1f), Gui("failMoregames", 0.7f, 0.1f) };

		GameObject controls = new GameObject("NewPlayareabtns");
		multitouch pedals = controls.AddComponent<multitouch>();
		pedals.GDrivee = Gui("accelerator", 0.9f, 0.05f);
		pedals.GDrivee.texture = Resources.Load("Accel_idle") as Texture2D;
		pedals.Gbrake = Gui("brake", 0.78f, 0.05f);
		pedals.Gbrake.texture = Resources.Load("Brake_idle") as Texture2D;
		controls.AddComponent<steerworking>();
		GUITexture gearset = Gui("gearset", 0.6f, 0.05f);
		swipe1 knob = Gui("gear", 0.6f, 0.05f).gameObject.AddComponent<swipe1>();
		knob.gear = knob.guiTexture;
		knob.gearset = gearset;

		Solid("Pickup", new Vector3(0, 1, 100), new Vector3(5, 5, 5));
		new GameObject("CharDrop");
		GameObject school = Solid("Destination", new Vector3(0, 1, 300), new Vector3(5, 5, 5));
		Solid("moneyBundle", new Vector3(0, 1, 150), new Vector3(2, 2, 2)).AddComponent<MoneyScript>();

		Gui("pause", 0.02f, 0.85f);
		Gui("camsymbol", 0.12f, 0.85f);
		Gui("helpPop", 0.3f, 0.5f);
		Gui("instructionsPG", 0.3f, 0.3f);
		Gui("start", 0.45f, 0.45f);
		Gui("timerBG", 0.45f, 0.9f);

		// Scripts start in this order: the pedals find NewPlayareabtns, then smooth wakes the chosen truck,
		// whose Awake hides the fail box before the box's Start can read the last level's crash.
		MainCamera().gameObject.AddComponent<smooth>().trucks = trucks;
		levelfail fail = new GameObject("LevelFail_Box").AddComponent<levelfail>();
		fail.BlackBg = failParts[0];
		fail.Crash_Car = failParts[1];
		fail.Home = failParts[2];
		fail.Retry = failParts[3];
		fail.Moregames_Btn = failParts[4];
		Navigator arrow = new GameObject("Navigator").AddComponent<Navigator>();
		arrow.transform.position = new Vector3(0, 5, 0);
		arrow.Target = school;
		arrow.Dist = new GameObject("DistanceText").AddComponent<GUIText>();
		Traffic();
	}

	/// <summary>A traffic car with two tyres, heading for its two waypoints, and the road trigger that lets it go on.</summary>
	static void Traffic()
	{
		GameObject car = Solid("straightMovingCars2", new Vector3(10, 1, 40), new Vector3(2, 2, 4));
		wpobstacle route = car.AddComponent<wpobstacle>();
		route.speed = 10;
		route.waypoints = new Transform[2];
		for (int i = 0; i < 2; i++) {
			route.waypoints[i] = new GameObject("waypoint" + i).transform;
			route.waypoints[i].position = new Vector3(10, 1, 50 + 30 * i);
		}
		for (int i = 0; i < 2; i++) new GameObject("tyre" + i).tag = "tyre";
		car.AddComponent<tyrerotate>();
		GameObject trigger = Solid("moveCarNow2", new Vector3(0, 1, 30), new Vector3(10, 5, 2));
		trigger.AddComponent<moveCarNow>().flagName = "startnow2";
	}

	/// <summary>The level-complete screen: its camera with Levelcomplete, the stars and the three buttons.</summary>
	static void LevelComplete()
	{
		Levelcomplete screen = MainCamera().gameObject.AddComponent<Levelcomplete>();
		screen.Crash_Car = new GameObject("Crash_Car");
		screen.LevelComplete_Bg = new GameObject("LevelComplete_Bg");
		screen.LevelComplete_Title = new GameObject("LevelComplete_Title");
		screen.scoreTitle = new GameObject("scoreTitle").AddComponent<GUIText>();
		screen.TotalscoreTitle = new GameObject("TotalscoreTitle").AddComponent<GUIText>();
		foreach (string star in new[] { "1star", "2star", "3star" }) Gui(star, 0.3f, 0.5f).color.a = 0;
		screen.Home_Lc = Solid("HomeBtn_Lc", new Vector3(200, 100, 0), new Vector3(4, 2, 1));
		screen.Next = Solid("NextBtn", new Vector3(640, 100, 0), new Vector3(4, 2, 1));
		screen.Share_Lc = Solid("ShareBtn", new Vector3(1000, 100, 0), new Vector3(4, 2, 1));
		foreach (GameObject button in new[] { screen.Home_Lc, screen.Next, screen.Share_Lc }) button.AddComponent<LevelComplete_OnClick>();
	}

	/// <summary>The game-win screen: its camera with gameWinNSR, the background under its textures and buttons, and the two buttons GameWin_Click names.</summary>
	static void GameWin()
	{
		MainCamera().gameObject.AddComponent<gameWinNSR>();
		Gui("BG", 0, 0);
		Gui("leveltext", 0.39f, 0.73f);
		Gui("board", 0.264f, 0.344f);
		Gui("home", 0.2f, 0.5f);
		Gui("mgames", 0.6f, 0.5f);
		Gui("fb", 0.367f, 0.13f);
		Gui("InviteFb", 0.5f, 0.5f);
		Gui("retry", 0.784f, 0.3f);
		Gui("next", 0.804f, 0.43f);
		Gui("rateUs", 0.01f, 0.845f);
		Gui("google", 0.08f, 0.03f);
		Gui("lboard", 0.62f, 0.18f);
		Gui("achiev", 0.31f, 0.18f);
		Gui("HomeBtn_Gm", 0.45f, 0.6f).gameObject.AddComponent<GameWin_Click>();
		Gui("MoreGameBtn_Gm", 0.6f, 0.6f).gameObject.AddComponent<GameWin_Click>();
	}
}
