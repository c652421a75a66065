/*
 * Plays levels and end screens through Host. Play opens a level with the ads objects and the
 * chosen truck, and Started also taps start. EndScreen opens levelcomplete or Gamewin with the
 * level number and time held in JControlledCar's statics. Tests tap GUI textures, fire triggers
 * and collisions, then read camview, gears, torque, PlayerPrefs and scene names. Dispose clears
 * selectedbike after each test so a named truck cannot carry into the next.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : IDisposable
{
	// These tests name trucks.
	public void Dispose() { selectedBikeData.selectedbike = null; }

	/// <summary>Opens a level with the ads manager and +1 button that the menu keeps, and the truck that selectedbike names.</summary>
	static JControlledCar Play(string level, string truck = null)
	{
		// selectedbike is set before the scene opens so the level shows that truck; null falls
		// back to truck1.
		selectedBikeData.selectedbike = truck;
		Scenes.Open(level);
		new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>().gameObject.AddComponent<GPlus>();
		// Two frames let the scene's components start before the truck is looked up.
		Host.Step(2);
		return GameObject.Find(truck ?? "truck1").GetComponent<JControlledCar>();
	}

	static JControlledCar Started(string level = "level1", string truck = null)
	{
		JControlledCar car = Play(level, truck);
		Tap("start");
		return car;
	}

	/// <summary>A tap in frames of the given length: at 0.01 s no physics step comes with the press, at 0.04 s two do.</summary>
	static void Tap(string name, float frame = 0.02f) { Host.Click(GameObject.Find(name).guiTexture, frame); }
	static bool Shown(string name) { return GameObject.Find(name) != null; }
	static float[] Torque(JCar car, JWheelType end) { return car.wheels.Where(w => w.end == end).Select(w => w.col.motorTorque).ToArray(); }

	/// <summary>The end screen after a level, opened with the time and level the level left.</summary>
	static void EndScreen(string scene, int level, float seconds)
	{
		Scenes.Open(scene);
		// The statics are set after the scene opens but before any frame runs.
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
	}

	[Fact]
	public void StartReleasesTheNamedTruckAndTheAcceleratorDrivesIt()
	{
		JControlledCar truck = Play("Level4", "truck3");
		Assert.Equal(4, JControlledCar.currentlevel);
		// Level4 sets currentlevel 4 and shows only truck3 of truck1 to truck5. The truck stays
		// kinematic until start, which works even from a 0.01 s tap with no physics step. The
		// accelerator then drives the back wheels only.
		Assert.Equal(new[] { "truck3" }, Enumerable.Range(1, 5).Select(i => "truck" + i).Where(Shown));
		Host.Step(5);
		Assert.True(truck.rigidbody.isKinematic);

		Tap("start", 0.01f);
		Assert.False(truck.rigidbody.isKinematic);
		Assert.True(Shown("NewPlayareabtns"));
		Tap("accelerator");
		Assert.All(Torque(truck, JWheelType.Back), t => Assert.True(t > 0));
		Assert.All(Torque(truck, JWheelType.Front), t => Assert.Equal(0, t));
	}

	[Fact]
	public void PauseAndCameraTapsBeforeStartDoNothing()
	{
		JControlledCar truck = Play("level1");
		// Before start, the pause and camera taps and the up key change nothing: view 1, no pause
		// screen, time scale 1 and a kinematic truck.
		Tap("pause");
		Tap("camsymbol");
		Input.SetKey("up", true);
		Host.Step(5);
		Assert.Equal(1, JControlledCar.camview);
		Assert.False(Shown("pausescreen"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(truck.rigidbody.isKinematic);
	}

	[Fact]
	public void AutomaticGearsShiftByMotorRpmUntilGTurnsThemOff()
	{
		JControlledCar truck = Started();
		Input.SetKey("up", true);
		// Wheel rpm of 1000 shifts the automatic box up to 2, and 100 brings it back to 1. Once g
		// turns automatic off, 1000 no longer shifts.
		foreach (WheelData w in truck.wheels) w.col.rpm = 1000;
		Host.Step(3);
		Assert.Equal(2, truck.CurrentGear);
		foreach (WheelData w in truck.wheels) w.col.rpm = 100;
		Host.Step(3);
		Assert.Equal(1, truck.CurrentGear);

		Input.SetKey("g", true);
		Host.Step();
		foreach (WheelData w in truck.wheels) w.col.rpm = 1000;
		Host.Step(3);
		Assert.False(truck.automatic);
		Assert.Equal(1, truck.CurrentGear);
	}

	[Fact]
	public void SwipingTheGearKnobUpDrivesBackwards()
	{
		JControlledCar truck = Started();
		Input.SetKey("up", true);
		GUITexture knob = GameObject.Find("gear").guiTexture;
		// Pressing on the knob's centre and releasing 150 pixels higher selects gear 0, so the up
		// key gives negative back-wheel torque.
		Vector2 from = knob.GetScreenRect().center;
		Input.mousePosition = from;
		Input.SetMouseButton(true);
		Host.Step();
		Input.mousePosition = from + new Vector2(0, 150);
		Input.SetMouseButton(false);
		Host.Step(3);
		Assert.Equal(0, truck.CurrentGear);
		Assert.All(Torque(truck, JWheelType.Back), t => Assert.True(t < 0));
	}

	[Fact]
	public void KeysShiftGearsAndCycleTheDrivenWheels()
	{
		JControlledCar truck = Started();
		// g switches to manual first, so page up and page down set the gear directly. Each t press
		// then cycles Front, All, Back, and with up held only the driven ends get positive torque.
		Input.SetKey("g", true);
		Host.Step();
		Input.SetKey("g", false);
		Input.SetKey("page up", true);
		Host.Step(2);
		Assert.Equal(2, truck.CurrentGear);
		Input.SetKey("page up", false);
		Input.SetKey("page down", true);
		Host.Step(2);
		Assert.Equal(1, truck.CurrentGear);

		Input.SetKey("up", true);
		foreach (JWheelType drive in new[] { JWheelType.Front, JWheelType.All, JWheelType.Back }) {
			Input.SetKey("t", true);
			Host.Step(2);
			Input.SetKey("t", false);
			Host.Step();
			Assert.Equal(drive, truck.wheelDrive);
			Assert.Equal(drive != JWheelType.Back, Torque(truck, JWheelType.Front).All(t => t > 0));
			Assert.Equal(drive != JWheelType.Front, Torque(truck, JWheelType.Back).All(t => t > 0));
		}
	}

	[Fact]
	public void BrakeRaisesDragAndTheSteeringWheelTurnsTheFrontWheels()
	{
		JControlledCar truck = Started();
		Input.SetKey("down", true);
		Host.Step(2);
		// Holding down raises drag to 5.
		Assert.Equal(5, truck.rigidbody.drag);

		Vector2 centre = new Vector2(Screen.width / 19 + Screen.width / 9f, Screen.height - Screen.height / 1.7f - Screen.width / 9f);
		// Finger 3 starts 100 above the wheel's centre and moves to 100 right of it. This quarter
		// turn steers the front wheels past 20 degrees and leaves the back wheels straight.
		Input.touches = new[] { new Touch { fingerId = 3, position = centre + new Vector2(0, 100), phase = TouchPhase.Began } };
		Host.Step();
		Input.touches = new[] { new Touch { fingerId = 3, position = centre + new Vector2(100, 0), phase = TouchPhase.Moved } };
		Host.Step(2);
		Assert.All(truck.wheels, w => Assert.True(w.end == JWheelType.Front ? w.col.steerAngle > 20 : w.col.steerAngle == 0));
	}

	[Fact]
	public void PickupHoldsTheTruckThenSchoolLoadsLevelComplete()
	{
		JControlledCar truck = Started();
		Host.Trigger(truck.gameObject, GameObject.Find("Pickup").GetComponent<Collider>());
		// The pickup holds the truck with drag 1000, switches to view 5 and hides the controls and
		// the pickup; by 2.6 s the view is 3. The destination shows CharDrop and loads
		// levelcomplete between 0.9 and 1.1 s later.
		Assert.Equal(5, JControlledCar.camview);
		Assert.Equal(1000, truck.rigidbody.drag);
		Assert.False(Shown("NewPlayareabtns") || Shown("Pickup"));
		Host.Run(2.6f);
		Assert.Equal(3, JControlledCar.camview);

		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		Assert.True(Shown("CharDrop"));
		Host.Run(0.9f);
		Assert.Equal("level1", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void SchoolOnLevelTenLoadsGamewinAtOnce()
	{
		JControlledCar truck = Started("level10");
		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		// On level10 the destination loads Gamewin in the same call.
		Assert.Equal("Gamewin", Application.loadedLevelName);
	}

	[Fact]
	public void CrashFailsTheLevelAndAsksForTheFailAd()
	{
		JControlledCar truck = Started();
		AdMobAndroid.Reset();
		// A loaded interstitial and a last-ad time of -90 let the fail ad through. The crash
		// freezes the truck, hides the play GUI and shows the fail box, and the ad shows within
		// 1.1 s.
		AdMobAndroid.requestInterstital("test");
		PromiseAdsManager.adshowenAt = -90;
		Host.Collide(truck.gameObject, new Collision(new GameObject("obstacle"), Vector3.zero));
		Assert.True(truck.rigidbody.isKinematic);
		Assert.False(Shown("pause") || Shown("camsymbol") || Shown("timerBG") || Shown("NewPlayareabtns"));
		Assert.True(Shown("LevelFail_Box"));
		Host.Run(1.1f);
		Assert.Equal(1, AdMobAndroid.shown);

		Tap("failMoregames");
		Host.Run(0.5f);
		// failMoregames opens the publisher search.
		Assert.StartsWith("market://search?q=pub:", Application.lastOpenedURL);
	}

	[Theory]
	[InlineData("obstacle", "Untagged", true)]
	[InlineData("bus", "obstacle", true)]
	[InlineData("bus", "Untagged", false)]
	public void OnlyAnObstacleFailsTheLevel(string name, string tag, bool fails)
	{
		JControlledCar truck = Started();
		GameObject other = new GameObject(name);
		other.tag = tag;
		// A collision fails the level when the other object is named obstacle or tagged obstacle;
		// an untagged bus does not.
		Host.Collide(truck.gameObject, new Collision(other, Vector3.zero));
		Assert.Equal(fails, JControlledCar.is_levelfailed);
		Assert.Equal(fails, Shown("LevelFail_Box"));
	}

	[Theory]
	[InlineData("failRetry", "Loading")]
	[InlineData("failHome", "Menu")]
	public void FailBoxRetriesTheLevelOrGoesHome(string button, string scene)
	{
		JControlledCar truck = Started("LEVEL3");
		// levelName is blanked so only retry can set it, to LEVEL3.
		Loading.levelName = "";
		Host.Collide(truck.gameObject, new Collision(new GameObject("obstacle"), Vector3.zero));
		Tap(button);
		Host.Run(0.5f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(scene == "Loading" ? "LEVEL3" : "", Loading.levelName);

		// The level opened next (by Loading, or from the menu) asks for no fail ad until its own crash.
		AndroidNative.Reset();
		// The last-ad time is stamped with now and AndroidNative reset, so the checks below start
		// with no dialog open.
		PromiseAdsManager.adshowenAt = Time.time;
		// Retry goes through the Loading scene, rebuilt here on a main camera; home loads LEVEL3
		// directly.
		if (scene == "Loading") Scenes.MainCamera().gameObject.AddComponent<Loading>();
		else Application.LoadLevel("LEVEL3");
		Host.Run(1.5f);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Host.Run(1);
		AN_PlusButton plus = AdsTests.PlusButton();
		Assert.False(AndroidNative.RateDialogOpen || plus.IsShowing);
		Tap("start");
		Host.Collide(GameObject.Find("truck1"), new Collision(new GameObject("obstacle"), Vector3.zero));
		Host.Run(0.5f);
		Assert.True(AndroidNative.RateDialogOpen && plus.IsShowing);
	}

	[Fact]
	public void PauseStopsPlayAndCloseResumesIt()
	{
		Started();
		PlayerPrefs.SetString("Sound", "On");
		// With Sound On, pausing mutes the listener and freezes Time.time across ten frames. close
		// restores time scale 1, the play GUI and volume 1.
		Tap("pause");
		Assert.True(Shown("pausescreen"));
		Assert.False(Shown("timerBG") || Shown("NewPlayareabtns"));
		Assert.Equal(0, AudioListener.volume);
		float time = Time.time;
		Host.Step(10);
		Assert.Equal(time, Time.time);

		Tap("close");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("timerBG") && Shown("NewPlayareabtns"));
		Assert.False(Shown("pausescreen"));
		Assert.Equal(1, AudioListener.volume);

		Tap("pause");
		// mgames from the pause screen also resumes, closes the screen and opens the publisher
		// search.
		Tap("mgames");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("pausescreen"));
		Assert.StartsWith("market://search?q=pub:", Application.lastOpenedURL);
	}

	[Theory]
	[InlineData("close", "Off", "level2")]
	[InlineData("retry", "On", "level2")]
	[InlineData("home", "Off", "Menu")]
	public void PauseButtonsRestoreTimeAndTheSoundSetting(string button, string sound, string scene)
	{
		Started("level2");
		PlayerPrefs.SetString("Sound", sound);
		Tap("pause");
		// Every pause button leaves time scale 1 and volume matching Sound: 1 for On, 0 for Off.
		// close stays on level2, retry reloads it and home goes to Menu.
		Tap(button);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(sound == "On" ? 1 : 0, AudioListener.volume);
	}

	[Fact]
	public void CameraTakesTheViewNumberAndTheTimerShowsTheTime()
	{
		JControlledCar truck = Started("level1", "truck2");
		truck.transform.position = new Vector3(30, 1, 0);
		GameObject.Find("Driverposition").transform.position = new Vector3(30, 3, 1);
		Transform camera = Camera.main.transform;
		// View 3 puts the camera exactly on Driverposition. A 0.04 s tap moves to view 4 and a
		// normal tap to view 2, which watches from above and toward the truck. At 65 s the timer
		// label reads 01:05.
		Host.Step(2);
		Assert.Equal(3, JControlledCar.camview);
		Assert.Equal(new Vector3(30, 3, 1), camera.position);

		Tap("camsymbol", 0.04f);
		Assert.Equal(4, JControlledCar.camview);
		Tap("camsymbol");
		Assert.Equal(2, JControlledCar.camview);
		Host.Run(3);
		Assert.True(camera.position.y > 5);
		Assert.True(Vector3.Dot(camera.forward, (truck.transform.position - camera.position).normalized) > 0.9f);

		Host.Run(62.5f);
		Assert.Contains(GUI.Labels, l => l.text == "01:05");
		Assert.Equal(65, JControlledCar.timeseconds);
	}

	[Fact]
	public void TrafficCarGoesOnWhenTheTruckEntersItsTrigger()
	{
		JControlledCar truck = Play("level1");
		Transform car = GameObject.Find("straightMovingCars2").transform, tyre = GameObject.Find("tyre0").transform;
		Host.Run(2);
		Assert.Equal(50, car.position.z, 3);
		Assert.Equal(Quaternion.identity, tyre.rotation);

		// The traffic car waits at z 50 with its tyre unturned. Its own collider in moveCarNow2
		// does nothing; the truck's collider starts it, moving 5 to 25 units within a second with
		// the tyre turning.
		Host.Trigger(GameObject.Find("moveCarNow2"), car.GetComponent<Collider>());
		Host.Run(1);
		Assert.Equal(50, car.position.z, 3);
		Host.Trigger(GameObject.Find("moveCarNow2"), truck.GetComponent<Collider>());
		Host.Run(1);
		Assert.InRange(car.position.z, 55, 75);
		Assert.NotEqual(Quaternion.identity, tyre.rotation);
	}

	[Fact]
	public void ALevelStartsWithTheFlagsDownAndStartRaisesStartnow1()
	{
		// All three flags are raised first to show that loading the level lowers them; start then
		// raises only startnow1.
		moveCarNow.startnow1 = moveCarNow.startnow2 = moveCarNow.startcar3 = true;
		Play("level1");
		Assert.False(moveCarNow.startnow1 || moveCarNow.startnow2 || moveCarNow.startcar3);
		Tap("start");
		Assert.True(moveCarNow.startnow1);
		Assert.False(moveCarNow.startnow2);
	}

	[Fact]
	public void MoneyCountsOnceAndOnlyForTheTrucksCollider()
	{
		Started();
		JControlledCar.totalScoreNsr = 0;
		GameObject money = GameObject.Find("moneyBundle");
		// A collider named straightMovingCars2 earns nothing. One named COLLIDER earns 100 once,
		// nothing the second time, and the bundle disappears.
		Host.Trigger(money, Scenes.Solid("straightMovingCars2", Vector3.zero, Vector3.one).GetComponent<Collider>());
		Assert.Equal(0, JControlledCar.totalScoreNsr);
		Collider truck = Scenes.Solid("COLLIDER", Vector3.zero, Vector3.one).GetComponent<Collider>();
		Host.Trigger(money, truck);
		Host.Trigger(money, truck);
		Assert.Equal(100, JControlledCar.totalScoreNsr);
		Assert.False(Shown("moneyBundle"));
	}

	[Fact]
	public void NavigatorFacesTheSchoolAndShowsTheTrucksDistanceAfterASecond()
	{
		JControlledCar truck = Play("level1", "truck5");
		Navigator arrow = GameObject.Find("Navigator").GetComponent<Navigator>();
		arrow.transform.position = new Vector3(300, 5, 0);
		truck.transform.position = new Vector3(0, 1, 100);
		// The distance text stays empty for the first 0.5 s and reads 200 Yards by 1.1 s. The
		// arrow stays level, facing 45 degrees toward -x rather than at the truck.
		Host.Run(0.5f);
		Assert.Equal("", arrow.Dist.text);
		Host.Run(0.6f);
		Assert.Equal("200 Yards", arrow.Dist.text);
		Vector3 facing = arrow.transform.forward;
		Assert.Equal(0, facing.y, 3);
		Assert.Equal(-Mathf.Sqrt(0.5f), facing.x, 3);
	}

	[Fact]
	public void FinishingALevelScoresItUnlocksTheNextAndNextLoadsIt()
	{
		JControlledCar truck = Started("Level2");
		PlayerPrefs.SetInt(gameEnum.Score, 1000);
		// 160 s of play falls in the 150 to 249 s band, worth 3000 and two stars. Added to the
		// preset 1000, the score becomes 4000, and level 3 unlocks. The labels show total and
		// level score, and Next loads Loading for Level3 with truck2.
		Host.Run(160, 0.1f);
		Host.Trigger(truck.gameObject, GameObject.Find("Pickup").GetComponent<Collider>());
		Host.Run(3);
		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		Host.Run(1.5f);

		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Assert.Equal(new[] { 1f, 1f, 0f }, new[] { "1star", "2star", "3star" }.Select(s => GameObject.Find(s).guiTexture.color.a));
		Assert.Equal(4000, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(new[] { "4000", "3000" }, GUI.Labels.Select(l => l.text));

		Host.Click(GameObject.Find("NextBtn"));
		Host.Run(0.5f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("Level3", Loading.levelName);
		Assert.Equal("truck2", selectedBikeData.selectedbike);
	}

	[Theory]
	[InlineData("levelcomplete", 149, 5000, 3)]
	[InlineData("levelcomplete", 150, 3000, 2)]
	[InlineData("levelcomplete", 249, 3000, 2)]
	[InlineData("levelcomplete", 250, 1000, 1)]
	[InlineData("Gamewin", 149, 5000, 0)]
	[InlineData("Gamewin", 150, 3000, 0)]
	[InlineData("Gamewin", 250, 1000, 0)]
	public void TheTimeGivesTheStarsAndTheScore(string scene, float seconds, int score, int stars)
	{
		// Under 150 s scores 5000 and three stars, 150 to 249 s scores 3000 and two, and 250 s or
		// more scores 1000 and one; Gamewin uses the same score bands. LevelsUnlocked, already 6,
		// stays 6 after level 3.
		EndScreen(scene, 3, seconds);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 6);
		Host.Step(2);
		Assert.Equal(score, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		if (scene == "levelcomplete") Assert.Equal(stars, new[] { "1star", "2star", "3star" }.Count(s => GameObject.Find(s).guiTexture.color.a == 1));
	}

	[Theory]
	[InlineData(1, "truck1")]
	[InlineData(3, "truck3")]
	[InlineData(5, "truck4")]
	[InlineData(7, "truck5")]
	public void NextPicksTheTruckForTheNextLevel(int level, string truck)
	{
		selectedBikeData.selectedbike = null;
		// Next unlocks level + 1 and names its truck: truck1 after level 1, truck3 after 3, truck4
		// after 5 and truck5 after 7.
		EndScreen("levelcomplete", level, 100);
		Host.Step(2);
		Assert.Equal(level + 1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Host.Click(GameObject.Find("NextBtn"));
		Host.Run(0.5f);
		Assert.Equal(truck, selectedBikeData.selectedbike);
		Assert.Equal("Level" + (level + 1), Loading.levelName);
	}

	[Fact]
	public void LevelCompleteSharesAndGoesHome()
	{
		EndScreen("levelcomplete", 1, 100);
		Host.Step(2);
		AndroidNative.Reset();
		// Share hands the game's store details link to AndroidNative, and HomeBtn_Lc returns to
		// Menu.
		Host.Click(GameObject.Find("ShareBtn"));
		Host.Run(0.5f);
		Assert.Equal("market://details?id=com.example.schoolbus3d", AndroidNative.lastShared);
		Host.Click(GameObject.Find("HomeBtn_Lc"));
		Host.Run(0.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void WinningTheGameScoresAndHomeGoesToTheMenu()
	{
		JControlledCar truck = Started("level10");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		// Winning level10 with 10 unlocked scores 5000 and unlocks 11; home loads Menu in the same
		// tap.
		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		Host.Step(3);
		Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Tap("home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("retry", "LevelSelect")]
	[InlineData("next", "Level11")]
	[InlineData("HomeBtn_Gm", "")]
	public void GameWinButtons(string button, string loading)
	{
		EndScreen("Gamewin", 10, 100);
		Loading.levelName = "";
		Host.Step(2);
		// retry loads Loading for LevelSelect and next loads it for Level11. HomeBtn_Gm goes to
		// Menu and leaves levelName blank.
		Tap(button);
		Host.Run(0.5f);
		Assert.Equal(loading == "" ? "Menu" : "Loading", Application.loadedLevelName);
		Assert.Equal(loading, Loading.levelName);
	}
}
