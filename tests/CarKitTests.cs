/*
 * Exercises the car kit's driving components on objects built in code; only the gauge test opens a
 * scene, level1. Helpers turn the fake Input into key presses and pointer swipes, each followed by
 * Host.Step frames. Track wires a recording car, an inactive ghost template, a spawner and a
 * two-port finish into one lap. Checks read transforms, GUI matrices, rigidbody fields or
 * PlayerPrefs-free statics after a fixed number of frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarKitTests
{
	static void Same(Quaternion expected, Quaternion actual)
	{
		// Compares with the quaternion == operator rather than Assert.Equal and puts both values
		// into the failure message.
		Assert.True(expected == actual, "expected " + expected + ", was " + actual);
	}

	static void Press(string key)
	{
		// Holds the key for one frame and releases it the next, so one call gives a full press and
		// release.
		Input.SetKey(key, true);
		Host.Step();
		Input.SetKey(key, false);
		Host.Step();
	}

	/// <summary>Presses the pointer at from, moves it to to while held, and releases it there.</summary>
	static void Swipe(Vector2 from, Vector2 to)
	{
		Input.mousePosition = from;
		Input.SetMouseButton(true);
		Host.Step();
		Input.mousePosition = to;
		Host.Step();
		Input.SetMouseButton(false);
		Host.Step();
	}

	static T On<T>(string name) where T : MonoBehaviour
	{
		// Each call makes a new named object carrying only T; the caller then sets links such as
		// car.
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>A car that records its route, an inactive ghost to clone, the spawner, and a finish with two ports.</summary>
	static JFinish Track(out JCar car, out JRecordRoute record)
	{
		Host.Reset();
		// The player car starts at (0,1,0), which later becomes the ghost's first replayed
		// position.
		car = Scenes.Truck<JCar>("player", new Vector3(0, 1, 0));
		record = car.gameObject.AddComponent<JRecordRoute>();
		record.car = car;
		JGhostCar ghost = Scenes.Truck<JGhostCar>("ghost", Vector3.zero);
		ghost.playback = record;
		// The ghost stays inactive because it is only the template the spawner clones; the clone
		// is found as ghost(Clone).
		ghost.gameObject.SetActive(false);
		JSpawnGhosts spawner = new GameObject("spawner").AddComponent<JSpawnGhosts>();
		spawner.original = ghost;
		spawner.record = record;
		JFinish finish = new GameObject("finish").AddComponent<JFinish>();
		finish.who = car.rigidbody;
		finish.ghosts = spawner;
		finish.ports = new JPort[2];
		for (int i = 0; i < 2; i++) {
			// Port i sits at (50*i, 1, 50), so port 0 is at (0,1,50) and port 1 at (50,1,50); the
			// arrow and Target checks below rest on these positions.
			finish.ports[i] = Scenes.Solid("port" + i, new Vector3(50 * i, 1, 50), new Vector3(10, 5, 1)).AddComponent<JPort>();
			finish.ports[i].finish = finish;
			finish.ports[i].nr = i;
		}
		return finish;
	}

	static void Lap(JFinish finish)
	{
		// Triggers every port in array order with who's collider, which the finish counts as one
		// lap.
		foreach (JPort port in finish.ports) Host.Trigger(port.gameObject, finish.who.GetComponent<Collider>());
	}

	// 1. Gauges

	[Fact]
	public void GaugesFollowTheLevelsTruck()
	{
		Scenes.Open("level1");
		multitouch.accelG = multitouch.deAccelG = false;
		Host.Step(2);
		JControlledCar truck = GameObject.Find("truck1").GetComponent<JControlledCar>();
		JDisplayGear gear = On<JDisplayGear>("gear dial"); gear.car = truck;
		JDisplayGearMode mode = On<JDisplayGearMode>("mode dial"); mode.car = truck;
		JDisplayRPM rpm = On<JDisplayRPM>("rev needle"); rpm.car = truck;
		JDisplaySpeed speed = On<JDisplaySpeed>("speed needle"); speed.car = truck;
		JDisplayDrive drive = On<JDisplayDrive>("drive dial"); drive.car = truck;
		// Every wheel spins at 400 rpm throughout. Before start the rev needle reads zero, the
		// gear dial -36 and the drive dial 102.
		foreach (WheelData w in truck.wheels) w.col.rpm = 400;
		Host.Step(60);
		Same(Quaternion.identity, rpm.transform.localRotation);	// motor off until start
		Same(Quaternion.Euler(-36, 0, 0), gear.transform.localRotation);
		Same(Quaternion.Euler(102, 0, 0), drive.transform.localRotation);

		Host.Click(GameObject.Find("start").guiTexture);
		// g turns automatic shifting off, page up shifts from gear 1 to 2, and t moves the drive
		// from Back to Front. The gear dial thus goes from -36 to -72, 36 degrees a gear. The
		// drive dial goes from 102 to 0; All reads 51 in the next test.
		Press("g");
		Press("page up");
		Press("t");
		truck.rigidbody.velocity = new Vector3(0, 0, 10);
		Host.Step();
		// A forward speed of 10 turns the speed needle 43.2 degrees about y.
		Same(Quaternion.Euler(0, 43.2f, 0), speed.transform.localRotation);
		Host.Step(60);
		Same(Quaternion.Euler(35, 0, 0), mode.transform.localRotation);
		Same(Quaternion.Euler(-72, 0, 0), gear.transform.localRotation);
		// The expected rev angle is 400 × 2.2 × 0.0372, about 32.7 degrees.
		Same(Quaternion.Euler(0, 400 * 2.2f * 0.0372f, 0), rpm.transform.localRotation);
		Same(Quaternion.identity, drive.transform.localRotation);
	}

	[Fact]
	public void DialsEaseAFifthOfTheWayEachFrame()
	{
		Host.Reset();
		JCar car = Scenes.Truck<JCar>("car", Vector3.zero);
		car.wheelDrive = JWheelType.All;
		JDisplayDrive drive = On<JDisplayDrive>("drive dial"); drive.car = car;
		// Drive All targets 51 degrees, and each frame closes a fifth of what remains. The dial
		// reads 0.2 × 51 = 10.2, then 10.2 + 0.2 × 40.8 = 18.36 (0.36 × 51), and stands at 51
		// after 60 more frames.
		Host.Step();
		Same(Quaternion.Euler(0.2f * 51, 0, 0), drive.transform.localRotation);
		Host.Step();
		Same(Quaternion.Euler(0.36f * 51, 0, 0), drive.transform.localRotation);
		Host.Step(60);
		Same(Quaternion.Euler(51, 0, 0), drive.transform.localRotation);
	}

	[Theory]
	[InlineData(250.5f, 2.5f, 0, 0)]
	[InlineData(12399.5f, 3.99f, 2, 1)]	// a wheel rolls on only while every wheel below shows 9
	[InlineData(19999.5f, 9.99f, 9.99f, 1.99f)]
	public void OdometerWheelsTurnLikeACounter(float distance, float wheel0, float wheel1, float wheel2)
	{
		Host.Reset();
		JCar car = Scenes.Truck<JCar>("car", Vector3.zero);
		JDisplaySpeed speed = On<JDisplaySpeed>("speed needle"); speed.car = car;
		speed.dials = new[] { new GameObject("d0").transform, new GameObject("d1").transform, new GameObject("d2").transform };
		// One frame of a full second runs first, before the motor step.
		Host.Step(1, 1);
		car.rigidbody.velocity = new Vector3(distance, 0, 0);
		Time.fixedDeltaTime = 1;
		car.HandleMotor(0, 0);	// a physics step of one second at that speed, as a driver script takes it
		car.rigidbody.velocity = Vector3.zero;
		Host.Step();
		float[] wheels = { wheel0, wheel1, wheel2 };
		// Each wheel turns 36 degrees per unit, so ten units make a full turn. In the last case
		// wheels 0 and 1 both stand at 9.99, so wheel 2 rolls on to 1.99. In the second case wheel
		// 0 at 3.99 keeps wheels 1 and 2 on whole digits.
		for (int i = 0; i < 3; i++) Same(Quaternion.Euler(-wheels[i] * 36, 0, 0), speed.dials[i].localRotation);
	}

	// 2. Checkpoints

	[Fact]
	public void PortsLeadTheArrowAndATeleportMovesTheCar()
	{
		JFinish finish = Track(out JCar car, out _);
		JShowDirection arrow = On<JShowDirection>("arrow");
		arrow.finish = finish; arrow.car = car;
		JTeleport teleport = Scenes.Solid("teleport", new Vector3(0, 1, 20), new Vector3(5, 5, 5)).AddComponent<JTeleport>();
		teleport.dest = new GameObject("far").transform;
		teleport.dest.position = new Vector3(200, 9, 300);
		Host.Step();
		// Before any port is passed, the target is port 0, straight ahead of the car at the
		// origin, so the arrow shows no turn. Passing port 0 moves the target to port 1, and the
		// arrow then looks along (50,0,50).
		Same(Quaternion.identity, arrow.transform.rotation);

		Host.Trigger(finish.ports[0].gameObject, car.GetComponent<Collider>());
		Host.Step();
		Assert.True(finish.ports[0].passed);
		Same(Quaternion.LookRotation(new Vector3(50, 0, 50)), arrow.transform.rotation);

		car.transform.position = new Vector3(0, 2, 20);
		Host.Trigger(teleport.gameObject, car.GetComponent<Collider>());
		// The teleport takes x and z from its destination but keeps the car's own height plus 0.1,
		// so y 2 becomes 2.1 rather than the destination's 9.
		Assert.Equal(new Vector3(200, 2.1f, 300), car.transform.position);
	}

	[Fact]
	public void APortCountsOnlyForWhoAndOnlyInOrder()
	{
		JFinish finish = Track(out JCar car, out _);
		JCar other = Scenes.Truck<JCar>("other", Vector3.zero);
		// Port 1 before port 0, and port 0 by another car, both leave every port unpassed and
		// Target on port 0. A full Lap passes both, counts one lap and returns Target to port 0.
		Host.Trigger(finish.ports[1].gameObject, car.GetComponent<Collider>());
		Host.Trigger(finish.ports[0].gameObject, other.GetComponent<Collider>());
		Assert.False(finish.ports[1].passed);
		Assert.False(finish.ports[0].passed);
		Assert.Equal(finish.ports[0].transform.position, finish.Target());

		Lap(finish);
		Assert.True(finish.ports[1].passed);
		Assert.Equal(1, finish.laps);
		Assert.Equal(finish.ports[0].transform.position, finish.Target());
	}

	[Fact]
	public void TheArrowTurnsWithTheCarAndHoldsWhenTheTargetIsUnderIt()
	{
		JFinish finish = Track(out JCar car, out _);
		JShowDirection arrow = On<JShowDirection>("arrow");
		arrow.finish = finish; arrow.car = car;
		// Yaw 90 makes the car face +x, the direction from (-50,1,50) to port 0, so the arrow
		// shows no turn. Moved to 0.2 from the port, the car leaves the arrow at that same
		// rotation.
		car.transform.rotation = Quaternion.Euler(0, 90, 0);
		car.transform.position = new Vector3(-50, 1, 50);	// port 0 is straight ahead of the car
		Host.Step();
		Same(Quaternion.identity, arrow.transform.rotation);
		car.transform.position = new Vector3(0.2f, 1, 50.2f);
		Host.Step();
		Same(Quaternion.identity, arrow.transform.rotation);
	}

	// 3. Route recording and ghost cars

	[Fact]
	public void EachLapAfterTheFirstSpawnsAGhostThatReplaysIt()
	{
		JFinish finish = Track(out JCar car, out JRecordRoute record);
		Host.Step(3);
		// The first lap spawns no ghost.
		Lap(finish);
		Assert.Null(GameObject.Find("ghost(Clone)"));
		// Five frames with the car placed by hand add five history points after start, each with
		// position and steer. The three ShiftUp calls at i = 1 raise the recorded gear from 1 to
		// 4.
		int start = record.GetPos();
		for (int i = 0; i < 5; i++) {
			car.transform.position = new Vector3(i, 1, 10 * i);
			car.HandleMotor(0.5f, 1);
			if (i == 1) { car.ShiftUp(); car.ShiftUp(); car.ShiftUp(); }
			Host.Step();
		}
		Assert.Equal(start + 5, record.GetPos());
		Assert.Equal(new Vector3(4, 1, 40), record.GetHistory(start + 4).pos);
		Assert.Equal(0.5f, record.GetHistory(start + 4).steer);

		Lap(finish);
		// The second lap spawns the clone at the lap's first recorded point, (0,1,0), and each
		// frame moves it to the next point. A recorded steer of 0.5 gives a front steer angle of
		// 15.
		JGhostCar ghost = GameObject.Find("ghost(Clone)").GetComponent<JGhostCar>();
		Assert.Equal(new Vector3(0, 1, 0), ghost.transform.position);
		int[] gears = new int[5];
		for (int i = 0; i < 5; i++) {
			Host.Step();
			Assert.Equal(new Vector3(i, 1, 10 * i), ghost.transform.position);
			gears[i] = ghost.CurrentGear;
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 4 }, gears);	// one shift a step toward the recorded gear 4
		Assert.Equal(15f, ghost.wheels[0].col.steerAngle);
		Host.Step();	// the point recorded as the lap ended
		Assert.True(ghost);
		Host.Step();
		// One frame past the last recorded point the clone is destroyed, which the bool conversion
		// of ghost reports as false.
		Assert.False(ghost);
	}

	[Fact]
	public void AGhostWhoseStartWasNeverRecordedIsDestroyedAtOnce()
	{
		JFinish finish = Track(out _, out _);
		// With no frames between the laps nothing was recorded, so no clone remains after the
		// second lap; both laps still count.
		Lap(finish);
		Lap(finish);
		Assert.Null(GameObject.Find("ghost(Clone)"));
		Assert.Equal(2, finish.laps);
	}

	// 4. Recovering and knocking things

	[Fact]
	public void RStandsTheCarUprightOneUnitHigherAndStopsIt()
	{
		Host.Reset();
		JCar car = Scenes.Truck<JCar>("car", new Vector3(3, 1, 4));
		car.gameObject.AddComponent<JFlipBack>();
		car.transform.rotation = Quaternion.Euler(20, 90, 150);
		car.rigidbody.velocity = new Vector3(5, -2, 1);
		Input.axes["Horizontal"] = 1;
		Press("r");
		// Pitch and roll are dropped and, with the Horizontal axis held at 1, yaw 90 becomes 95.
		// The car rises from y 1 to 2 and its velocity is cleared.
		Same(Quaternion.Euler(0, 95, 0), car.transform.rotation);
		Assert.Equal(new Vector3(3, 2, 4), car.transform.position);
		Assert.Equal(Vector3.zero, car.rigidbody.velocity);
	}

	[Fact]
	public void AFastHitLiftsFreesAndPushesThePropOnce()
	{
		Host.Reset();
		JCar car = Scenes.Truck<JCar>("car", Vector3.zero);
		GameObject prop = Scenes.Solid("cone", new Vector3(5, 0, 0), Vector3.one);
		prop.AddComponent<Rigidbody>().isKinematic = true;
		prop.AddComponent<JCollateralDamage>();
		Collision hit = new Collision(car.gameObject, new Vector3(10, 0, 0), new ContactPoint { point = new Vector3(4.5f, 0, 0) });
		// A hit at relative velocity (10,0,0), with contact at (4.5,0,0), lifts the prop 0.5,
		// makes it non-kinematic and applies force (200,10,0). The identical second hit changes
		// neither position nor force.
		Host.Collide(prop, hit);
		Assert.Equal(new Vector3(5, 0.5f, 0), prop.transform.position);
		Assert.False(prop.rigidbody.isKinematic);
		Assert.Equal(new Vector3(200, 10, 0), prop.rigidbody.force);

		Host.Collide(prop, hit);
		Assert.Equal(new Vector3(5, 0.5f, 0), prop.transform.position);
		Assert.Equal(new Vector3(200, 10, 0), prop.rigidbody.force);
	}

	[Fact]
	public void AHitNoFasterThanImpactFactorLeavesThePropAlone()
	{
		Host.Reset();
		GameObject prop = Scenes.Solid("cone", new Vector3(5, 0, 0), Vector3.one);
		prop.AddComponent<Rigidbody>().isKinematic = true;
		JCollateralDamage damage = prop.AddComponent<JCollateralDamage>();
		// A relative speed of 5 leaves the prop in place, kinematic and not destroyed.
		Host.Collide(prop, new Collision(new GameObject("car"), new Vector3(0, 0, 5), new ContactPoint()));
		Assert.Equal(new Vector3(5, 0, 0), prop.transform.position);
		Assert.True(prop.rigidbody.isKinematic);
		Assert.True(damage);
	}

	// 5. Birds and the window

	static AudioSource Bird(params AudioClip[] sounds)
	{
		GameObject tree = new GameObject("tree");
		AudioSource source = tree.AddComponent<AudioSource>();
		tree.AddComponent<JBird>().sounds = sounds;
		return source;
	}

	[Fact]
	public void AnIdleBirdNowAndThenPlaysOneOfItsClips()
	{
		Host.Reset();
		AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip() };
		AudioSource source = Bird(clips);
		int frames = 0;
		// The 20000-frame cap ends the loop if no clip ever plays. The clip played must be one of
		// the three, and not on the first frame.
		while (source.lastPlayed == null && frames < 20000) { Host.Step(); frames++; }
		Assert.Contains(source.lastPlayed, clips);
		Assert.True(frames > 1);
	}

	[Fact]
	public void ABirdStaysQuietWhilePlayingOrWhenItsClipIsNotReady()
	{
		Host.Reset();
		AudioSource busy = Bird(new AudioClip());
		busy.isPlaying = true;
		AudioSource unready = Bird(new AudioClip { isReadyToPlay = false });
		// One source already reports playing and the other's clip is not ready; neither plays
		// anything across 5000 frames.
		Host.Step(5000);
		Assert.Null(busy.lastPlayed);
		Assert.Null(unready.lastPlayed);
	}

	/// <summary>
	/// Clicks the switch's button at x 30, 25 pixels below Screen.height.
	/// </summary>
	static void ClickWindowButton() { Host.Click(30, Screen.height - 25); }

	[Fact]
	public void TheButtonSwitchesBetweenFullscreenAndTheWindow()
	{
		Host.Reset(1920, 1080);
		new GameObject("switch").AddComponent<JSwitchFS>();
		Host.Step();
		// From 1920×1080 fullscreen, the first click gives a 640×480 window and the second returns
		// to fullscreen at 1920×1080.
		ClickWindowButton();
		Assert.False(Screen.fullScreen);
		Assert.Equal((640, 480), (Screen.width, Screen.height));
		ClickWindowButton();
		Assert.True(Screen.fullScreen);
		Assert.Equal((1920, 1080), (Screen.width, Screen.height));
	}

	[Theory]
	[InlineData(600, 500, true, 592, 460)]
	[InlineData(800, 600, false, 800, 600)]	// a game that starts windowed keeps its window
	public void StartDerivesTheWindowSize(int width, int height, bool full, int windowWidth, int windowHeight)
	{
		Host.Reset(width, height);
		Screen.fullScreen = full;
		Screen.currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
		new GameObject("switch").AddComponent<JSwitchFS>();
		// A windowed start keeps 800×600 as its window: the first click goes fullscreen at the
		// 1920×1080 desktop resolution and the second returns to 800×600. A fullscreen start at
		// 600×500 gives a 592×460 window instead.
		Host.Step();
		if (!full) {
			ClickWindowButton();
			Assert.Equal((true, 1920, 1080), (Screen.fullScreen, Screen.width, Screen.height));
		}
		ClickWindowButton();
		Assert.Equal((false, windowWidth, windowHeight), (Screen.fullScreen, Screen.width, Screen.height));
	}

	// 6. Moving art

	[Fact]
	public void ArtTurnsAndScrollsAsItsCommentsSay()
	{
		Host.Reset();
		carRevolveAnim car = On<carRevolveAnim>("showroom car");
		car.y = 2;
		LoadingWheel wheel = On<LoadingWheel>("loading wheel");
		GameObject road = new GameObject("road");
		Renderer look = road.AddComponent<Renderer>();
		MaterialMover mover = road.AddComponent<MaterialMover>();
		mover.uvAnimationRate = new Vector2(0, 0.5f);
		// Ten frames of 0.05 s: the showroom car turns y = 2 degrees a frame, 20 in all. The
		// loading wheel turns -50 degrees a second, -25 over 0.5 s. The texture offset moves 0.5 a
		// second, reaching 0.25.
		Host.Step(10, 0.05f);
		Same(Quaternion.Euler(0, 20, 0), car.transform.rotation);	// per frame
		Same(Quaternion.Euler(0, 0, -25), wheel.transform.rotation);	// per second
		Assert.Equal(new Vector2(0, 0.25f), look.materials[0].GetTextureOffset("_MainTex"));

		look.enabled = false;
		// While the renderer is off, the material keeps 0.25 but time still accrues. One enabled
		// frame then gives 0.25 + 0.25 + 0.025 = 0.525, not 0.275.
		Host.Step(10, 0.05f);
		Assert.Equal(new Vector2(0, 0.25f), look.materials[0].GetTextureOffset("_MainTex"));
		look.enabled = true;
		Host.Step(1, 0.05f);
		Assert.Equal(new Vector2(0, 0.525f), look.materials[0].GetTextureOffset("_MainTex"));
	}

	// 7. Drag, steering, swipe

	[Fact]
	public void DragSteeringAndSwipeFollowThePointer()
	{
		Host.Reset();
		Scenes.MainCamera();
		GameObject box = Scenes.Solid("box", new Vector3(100, 50, 5), new Vector3(20, 20, 20));
		box.AddComponent<Drag>();
		Swipe(new Vector2(100, 50), new Vector2(300, 200));
		// Dragging from screen (100,50) to (300,200) moves the box to that x and y and keeps its z
		// of 5.
		Assert.Equal(new Vector3(300, 200, 5), box.transform.position);

		// angle is static, so it is reset before the wheel is made.
		steering.angle = 0;
		steering wheel = On<steering>("steering");
		wheel.transform.localPosition = new Vector3(200, 200, 0);
		Host.Step();
		// Pointer positions count from the bottom while the wheel sits at (200,200) from the top.
		// The press lands 50 right of the centre and the move 50 below it, a quarter turn that
		// reads 90 degrees.
		Input.mousePosition = new Vector2(250, Screen.height - 200);
		Input.SetMouseButton(true);
		Host.Step();
		Input.mousePosition = new Vector2(200, Screen.height - 250);
		Host.Step();
		Assert.Equal(90, steering.angle, 3);
		Matrix4x4 m = GUI.Textures.Single().matrix;	// the wheel's left edge turns to its top
		Assert.Equal(new Vector2(200, 150), new Vector2(m.m00 * 150 + m.m01 * 200 + m.m03, m.m10 * 150 + m.m11 * 200 + m.m13));
		Input.SetMouseButton(false);
		Host.Step();
		// On release the angle reads 0.1 rather than staying at 90.
		Assert.Equal(0.1f, steering.angle);

		swipe knob = Scenes.Gui("knob", 0.5f, 0.5f).gameObject.AddComponent<swipe>();
		knob.gear = Scenes.Gui("gear", 0.6f, 0.05f);
		Host.Step();
		Assert.Equal(new Rect(0, -60 + 0.1f, 128, 128), knob.gear.pixelInset);	// below the knob's authored height
		// A 200-pixel upward swipe from the knob's centre moves the gear inset to (0,128).
		Swipe(new Vector2(690, 390), new Vector2(690, 590));
		Assert.Equal(new Rect(0, 128, 128, 128), knob.gear.pixelInset);
	}

	[Theory]
	[InlineData("truck", true, true)]
	[InlineData("base", false, true)]
	[InlineData("platform", true, false)]
	[InlineData("road", false, false)]
	public void DragSetsIshitByWhatItTouches(string other, bool before, bool after)
	{
		Host.Reset();
		GameObject box = Scenes.Solid("box", Vector3.zero, Vector3.one);
		box.AddComponent<Drag>();
		Drag.ishit = before;
		// Contact with truck or base sets ishit even from false, and platform clears it even from
		// true. A road contact leaves a false value false.
		Host.Collide(box, new Collision(new GameObject(other), Vector3.zero));
		Assert.Equal(after, Drag.ishit);
	}

	[Theory]
	[InlineData(-200, 0, -128 / 18f, -128 / 1.5f)]
	[InlineData(200, 0, 128, -128 / 1.5f)]
	[InlineData(0, -200, 0, -128 / 1.5f)]
	[InlineData(0, 200, 0, 128)]
	public void EachSwipeMovesTheGearKnob(float dx, float dy, float x, float y)
	{
		Host.Reset();
		swipe knob = Scenes.Gui("knob", 0.5f, 0.5f).gameObject.AddComponent<swipe>();
		knob.gear = Scenes.Gui("gear", 0.6f, 0.05f);
		// Left gives x -128/18 and right gives x 128, both with y -128/1.5. Down keeps x 0 at that
		// same y, and only up raises y to 128.
		Swipe(new Vector2(690, 390), new Vector2(690 + dx, 390 + dy));
		Assert.Equal(new Rect(x, y, 128, 128), knob.gear.pixelInset);
	}

	[Theory]
	[InlineData(0, 200, 200, 0)]	// up, then right: the knob stays up
	[InlineData(200, 0, 0, 200)]	// right, then up: the knob stays right
	public void AKnobUpTakesNoSideSwipeAndAKnobRightNoUpSwipe(float dx1, float dy1, float dx2, float dy2)
	{
		Host.Reset();
		swipe knob = Scenes.Gui("knob", 0.5f, 0.5f).gameObject.AddComponent<swipe>();
		knob.gear = Scenes.Gui("gear", 0.6f, 0.05f);
		Swipe(new Vector2(690, 390), new Vector2(690 + dx1, 390 + dy1));
		Rect first = knob.gear.pixelInset;
		// A second swipe in the other direction leaves the inset where the first swipe put it.
		Swipe(new Vector2(690, 390), new Vector2(690 + dx2, 390 + dy2));
		Assert.Equal(first, knob.gear.pixelInset);
	}
}
