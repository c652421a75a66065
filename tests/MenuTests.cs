/*
 * Drives the game's menu screens end to end through the Host and Scenes helpers. Each test resets
 * the engine with Open, builds the screen's objects by hand, and wires them into the screen's
 * component through public fields. Where a field name is built from a string, reflection does the
 * wiring. The test then steps once so the components start, clicks and advances time, and checks
 * the loaded level, Loading.levelName and PlayerPrefs. Statics such as SelectCar.clickCount,
 * selectedBikeData.selectedbike and Levelcomplete's flags carry state across scenes. Paid
 * purchases are simulated by invoking GoogleIABManager's private success event.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Expected URL for all three more-games buttons: the main menu's two and the store's.
	/// </summary>
	const string PublisherPage = "market://search?q=pub:Example Games";

	/// <summary>Empties the engine and names the scene; no scene is built at the next LoadLevel.</summary>
	static void Open(string scene, int unlocked = 0)
	{
		Host.Reset();
		Host.OpenScene(scene);
		// Every screen reads this unlock count, and tests pass it to decide which padlocks show
		// and which taps load.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		// Cleared so that an assertion on Loading.levelName proves this test's click set it, not
		// an earlier test.
		Loading.levelName = "";
	}

	static GameObject Button(string name, float x, float y)
	{
		// Unit-sized solid at z 0, and callers give each one a distinct x, y so that no two
		// buttons overlap.
		return Scenes.Solid(name, new Vector3(x, y, 0), Vector3.one);
	}

	static void PaidPurchase(string sku)
	{
		// The event's backing delegate is read and called with the sku as if billing had reported
		// success. It is null until some handler subscribes, so a scene that subscribes must
		// already be running.
		FieldInfo f = typeof(GoogleIABManager).GetField("purchaseSucceededEvent", BindingFlags.Static | BindingFlags.NonPublic);
		((Action<string>)f.GetValue(null))(sku);
	}

	// Main menu

	static menu MainMenu()
	{
		Open("Menu");
		// Created before the menu so it already exists when the menu starts at the first Step.
		new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
		Scenes.MainCamera();
		menu m = new GameObject("menu").AddComponent<menu>();
		string[] names = { "Play_Btn", "Setting_Btn", "Moregames_Btn", "Store_Btn", "Home_Btn", "Sound_Btn", "MG_Btn_Sett" };
		foreach (string name in names) {
			// Buttons sit 150 apart on x starting at 100, so Play is at 100 and MG_Btn_Sett, index
			// 6, at 1000. Each is 100 by 60, so a click never hits two.
			GameObject b = Scenes.Solid(name, new Vector3(100 + 150 * Array.IndexOf(names, name), 300, 0), new Vector3(100, 60, 1));
			b.AddComponent<OnClick>();
			// Each menu field has the same name as its button object, so reflection can wire them
			// in a loop.
			typeof(menu).GetField(name).SetValue(m, b);
		}
		Host.Step();
		return m;
	}

	[Fact]
	public void MainMenuAsksForItsAdOpensSettingsAndMoreGames()
	{
		AdMobAndroid.Reset();
		ChartboostSDK.Chartboost.shown = 0;
		menu m = MainMenu();
		// Chartboost is shown once, during the start-up step inside MainMenu.
		Assert.Equal(1, ChartboostSDK.Chartboost.shown);
		// The test checks the AdMob request only after 5.1 seconds of play.
		Host.Run(5.1f);
		Assert.Equal(AdIDs.Admob_ID, AdMobAndroid.lastRequestedId);

		Host.Click(m.Setting_Btn);
		Host.Run(0.2f);
		// Within 0.2 s of Settings, the play and store buttons are moved to y -10 and the home and
		// more-games buttons are brought in at -1.28789.
		Assert.Equal(-10f, m.Play_Btn.transform.position.y);
		Assert.Equal(-10f, m.Store_Btn.transform.position.y);
		Assert.Equal(-1.28789f, m.Home_Btn.transform.position.y);
		Assert.Equal(-1.28789f, m.MG_Btn_Sett.transform.position.y);

		foreach (GameObject b in new[] { m.Moregames_Btn, m.MG_Btn_Sett }) {
			// Resets the recorded URL so that the assertion checks this button's click alone.
			Application.OpenURL(null);
			Host.Click(b);
			Host.Run(0.2f);
			Assert.Equal(PublisherPage, Application.lastOpenedURL);
		}
		// Neither more-games button leaves the menu.
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Play_Btn", 0.3f, "Loading", "TruckSelection")]
	[InlineData("Home_Btn", 0.2f, "Menu", "")]
	[InlineData("Store_Btn", 0.2f, "Store", "")]
	public void MainMenuButtonsLoadTheirSceneAfterTheirDelay(string button, float delay, string scene, string next)
	{
		MainMenu();
		Host.Click(GameObject.Find(button));
		// The scene must still be Menu 0.04 s before the delay and be the target 0.04 s later. For
		// Play that means Menu at 0.26 s and Loading at 0.30 s, with TruckSelection queued.
		Host.Run(delay - 0.04f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(next, Loading.levelName);
	}

	// Sound

	static GUITexture SoundButton(Texture on, Texture off)
	{
		// Built after any LoadLevel so that a fresh SoundOnOff reads the saved "Sound" pref when
		// it starts.
		GUITexture t = Scenes.Gui("Sound_Btn", 0.5f, 0.5f);
		SoundOnOff s = t.gameObject.AddComponent<SoundOnOff>();
		s.onTexture = on;
		s.OffTexture = off;
		Host.Step();
		return t;
	}

	[Fact]
	public void SoundStartsOnEachClickFlipsItAndALaterSceneKeepsIt()
	{
		Open("Menu");
		Texture on = new Texture2D(), off = new Texture2D();
		GUITexture t = SoundButton(on, off);
		// After Open, the first start writes "On", full volume and the on texture.
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(on, t.texture);
		Assert.False(mute.mute1);

		Host.Click(t);
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(off, t.texture);
		Assert.True(mute.mute1);

		Application.LoadLevel("Settings");
		Host.Step();
		// Volume is forced back to 1 so the next assertion proves that the new button re-applied
		// the saved "Off" when it started.
		AudioListener.volume = 1;
		t = SoundButton(on, off);
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(off, t.texture);

		Host.Click(t);
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(on, t.texture);
		Assert.False(mute.mute1);
	}

	// Settings

	[Fact]
	public void SettingsSizesAndTweensItsTexturesAndHomeLoadsTheMenu()
	{
		Open("Settings");
		string[] names = { "settingsBG", "production", "Mgames", "settingsTitle", "timuzlogo", "stuntmania", "G+", "web", "mute", "copyright", "reset", "FB", "home", "twitter" };
		// Holds one x per texture, in the same order as names. Every texture starts at y 1.2 with
		// alpha 0, so the assertions show that the screen placed them and faded them in.
		float[] x = { 0, 0.1f, 0.64f, 0.43f, 0.2f, 0.3f, 0.21f, 0.3f, 0.4f, 0.4f, 0.28f, 0.21f, 0.52f, 0.21f };
		for (int i = 0; i < names.Length; i++) Scenes.Gui(names[i], x[i], 1.2f).color.a = 0;
		settings screen = Scenes.MainCamera().gameObject.AddComponent<settings>();
		screen.selectedOverColor = Color.red;
		settingsnew panel = screen.gameObject.AddComponent<settingsnew>();
		foreach (string field in new[] { "Home", "Sound", "MoreGames", "IntegerTitle", "Setting_Title" })
			typeof(settingsnew).GetField(field).SetValue(panel, new GameObject(field + "3D"));
		Host.Step();

		GUITexture bg = GameObject.Find("settingsBG").guiTexture, title = GameObject.Find("settingsTitle").guiTexture, home = GameObject.Find("home").guiTexture;
		Assert.Equal(new Rect(0, 0, 1280, 720), bg.pixelInset);
		Assert.Equal(1, bg.color.a);
		Assert.Equal(1, title.color.a);
		Assert.Equal(0.68f, title.transform.position.y);
		Assert.Equal(new Rect(0, 0, 128, 71), home.pixelInset);
		Assert.Equal(0.13f, home.transform.position.y);
		Assert.Equal(-1.28789f, panel.Home.transform.position.y);
		Assert.Equal(3.934602f, panel.Setting_Title.transform.position.y);
		Assert.Equal(-1.153331f, panel.IntegerTitle.transform.position.z);

		// Reset keeps the Settings scene loaded. Home loads the menu and leaves its texture tinted
		// with selectedOverColor.
		Host.Click(GameObject.Find("reset").guiTexture);
		Assert.Equal("Settings", Application.loadedLevelName);
		Host.Click(home);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(Color.red, home.color);
	}

	// Loading

	[Fact]
	public void LoadingLoadsTheNamedLevelOneSecondAfterItIsReadyWhileTheWheelTurns()
	{
		Open("Loading");
		Loading.levelName = "level3";
		// Loading draws wheelTexture through GUI, and the first recorded texture's matrix is
		// sampled to show that it rotates.
		Scenes.MainCamera().gameObject.AddComponent<Loading>().wheelTexture = new Texture2D();
		Transform wheel = new GameObject("wheel").AddComponent<LoadingWheel>().transform;
		Host.Step();
		Matrix4x4 turn = GUI.Textures[0].matrix;
		// The scene is still Loading at 0.9 s and has switched to level3 by 1.05 s.
		Host.Run(0.9f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.NotEqual(turn.m01, GUI.Textures[0].matrix.m01);
		Assert.NotEqual(Quaternion.identity, wheel.rotation);
		Host.Run(0.15f);
		Assert.Equal("level3", Application.loadedLevelName);
	}

	// Store

	static Store StoreScene()
	{
		Open("Store");
		new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
		// Created before Store so that IntegerInApps.Instance and its allSkus exist when Store
		// starts and when the tests read them.
		new GameObject("IntegerInApps").AddComponent<IntegerInApps>();
		Store s = Scenes.MainCamera().gameObject.AddComponent<Store>();
		foreach (string panel in new[] { "Store_Title", "Store_Panel", "No_Ads", "Trucks", "Levels" })
			typeof(Store).GetField(panel).SetValue(s, new GameObject(panel));
		s.Home_Btn = Button("Home_Btn", 0, 5);
		s.MoreGames_Btn = Button("MoreGames_Btn", 2, 5);
		s.Buy1_Btn = Button("Buy1_Btn", -2, 0);
		s.Buy2_Btn = Button("Buy2_Btn", 0, 0);
		s.Buy3_Btn = Button("Buy3_Btn", 2, 0);
		// A separate Store_OnClick home button, tested on its own below.
		Button("Homebtn_Store", 0, 3).AddComponent<Store_OnClick>();
		Host.Step();
		return s;
	}

	[Fact]
	public void StoreAsksBillingForEachProductAndUnpaidUnlocksNothing()
	{
		Store s = StoreScene();
		List<string> asked = new List<string>();
		// Records the sku of each failed purchase. The handler is removed in finally so it cannot
		// leak through the static event into later tests.
		Action<string, string> failed = (sku, reason) => asked.Add(sku);
		GoogleIABManager.purchaseFailedEvent += failed;
		try {
			foreach (GameObject b in new[] { s.Buy1_Btn, s.Buy2_Btn, s.Buy3_Btn }) {
				Host.Click(b);
				Host.Run(0.3f);
			}
		} finally {
			GoogleIABManager.purchaseFailedEvent -= failed;
		}
		// Buy1 to Buy3 must ask for allSkus in order, and with no payment no pref is written.
		Assert.Equal(IntegerInApps.Instance.allSkus, asked);
		Assert.False(PlayerPrefs.HasKey(gameEnum.NoAds));
		Assert.False(PlayerPrefs.HasKey(gameEnum.Truck2UnLocked));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		Host.Click(s.MoreGames_Btn);
		Host.Run(0.3f);
		Assert.Equal(PublisherPage, Application.lastOpenedURL);
		Host.Click(s.Home_Btn);
		Host.Run(0.3f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, "true", "", 0)]
	[InlineData(1, "", "true", 0)]
	[InlineData(2, "", "true", 11)]
	public void APaidPurchaseUnlocksItsProduct(int product, string noAds, string trucks, int levels)
	{
		Store s = StoreScene();
		PaidPurchase(IntegerInApps.Instance.allSkus[product]);
		Assert.Equal(noAds, PlayerPrefs.GetString(gameEnum.NoAds));
		foreach (string truck in new[] { gameEnum.Truck2UnLocked, gameEnum.Truck3UnLocked, gameEnum.Truck4UnLocked, gameEnum.Truck5UnLocked })
			Assert.Equal(trucks, PlayerPrefs.GetString(truck));
		Assert.Equal(levels, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void StoreOnClickHomeLoadsTheMenu()
	{
		StoreScene();
		Host.Click(GameObject.Find("Homebtn_Store"));
		// The home button takes 0.3 s: still Store at 0.26 s, Menu at 0.30 s.
		Host.Run(0.26f);
		Assert.Equal("Store", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	// Truck selection

	static selectedBikeData TruckSelection(int unlocked)
	{
		Open("TruckSelection", unlocked);
		// These statics outlive a scene, so both are reset before the screen starts.
		Levelcomplete.cameFromLevelCompeter = false;
		selectedBikeData.selectedbike = null;
		selectedBikeData data = Scenes.MainCamera().gameObject.AddComponent<selectedBikeData>();
		SelectCar select = new GameObject("SelectCar").AddComponent<SelectCar>();
		select.Select_Title = new GameObject("Select_Title");
		select.NextBtn = Button("NextBtn", 0, 0);
		select.PrevBtn = Button("PrevBtn", 0, 2);
		select.BackBtn = Button("BackBtn", -5, 4);
		select.Store_Select = Button("StoreBtn", 5, 4);
		select.Bikes = new GameObject("Bikes");
		select.Bikes.transform.position = new Vector3(20, 0, 0);
		for (int i = 1; i <= 5; i++) {
			new GameObject("truck" + i);
			// Bus buttons sit at x -4, -2, 0, 2 and 4 along y -4.
			Button("Bus" + i, -6 + 2 * i, -4);
			// Only trucks 2 to 5 get a padlock field, because truck 1 is never locked.
			if (i > 1) typeof(selectedBikeData).GetField("lockTex" + i).SetValue(data, new GameObject("lock" + i));
			GameObject cam = new GameObject("Cam" + i + "Pos");
			// Camera targets are 30 apart on x, so truck n's view is at x 30n.
			cam.transform.position = new Vector3(30 * i, 3, -10);
			typeof(selectedBikeData).GetField("Cam" + i + "Pos").SetValue(data, cam);
		}
		Scenes.Gui("fbshare", 0.9f, 0.8f);
		Host.Step();
		return data;
	}

	[Fact]
	public void TruckSelectionStepsThroughTheTrucksAndBus1GoesToLevelSelect()
	{
		selectedBikeData data = TruckSelection(1);
		// The current truck is raised to y 17, and a truck that is not shown is parked at -15.
		Assert.Equal(17f, GameObject.Find("truck1").transform.position.y);
		Host.Click(GameObject.Find("NextBtn"));
		Assert.Equal(1, SelectCar.clickCount);
		Host.Run(3);
		// After one Next, the camera ends within half a unit of (60.5, 3, -10), close to Cam2Pos
		// at x 60.
		Assert.True(Vector3.Distance(new Vector3(60.5f, 3, -10), data.transform.position) < 0.5f);
		Assert.Equal(17f, GameObject.Find("truck2").transform.position.y);
		Assert.Equal(-15f, GameObject.Find("truck1").transform.position.y);
		// With one level unlocked, truck 2 shows its padlock. Stepping back hides it again.
		Assert.True(data.lockTex2.activeSelf);
		Host.Click(GameObject.Find("PrevBtn"));
		Assert.Equal(0, SelectCar.clickCount);
		Assert.False(data.lockTex2.activeSelf);

		// fbshare opens a store page and removes itself 3 s after the click, not sooner.
		Host.Click(GameObject.Find("fbshare").guiTexture);
		Assert.Equal("market://details?id=com.example.schoolbus3d", Application.lastOpenedURL);
		Host.Run(2.9f);
		Assert.NotNull(GameObject.Find("fbshare"));
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("fbshare"));

		// Bus1 stores "truck1" and goes through Loading to LevelSelect.
		Host.Click(GameObject.Find("Bus1"));
		Assert.Equal("truck1", selectedBikeData.selectedbike);
		Assert.Equal("LevelSelect", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void ATruckPickedAfterALevelLoadsTheNextLevelOnlyThatOnce()
	{
		TruckSelection(1);
		// With this flag set, a truck tap loads "LEVEL" plus nextlevel directly and clears the
		// flag.
		Levelcomplete.cameFromLevelCompeter = true;
		Levelcomplete.nextlevel = 3;
		Host.Click(GameObject.Find("Bus1"));
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Assert.False(Levelcomplete.cameFromLevelCompeter);
	}

	[Theory]
	[InlineData("BackBtn", "Menu")]
	[InlineData("StoreBtn", "Store")]
	public void TruckSelectionBackAndStoreLoadTheirScene(string button, string scene)
	{
		TruckSelection(1);
		Host.Click(GameObject.Find(button));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void NextStopsAtFive()
	{
		TruckSelection(1);
		// Seven clicks leave the count clamped at 5, the last truck.
		for (int i = 0; i < 7; i++) Host.Click(GameObject.Find("NextBtn"));
		Assert.Equal(5, SelectCar.clickCount);
	}

	[Theory]
	[InlineData(1, 2, true)]
	[InlineData(1, 3, false)]
	[InlineData(2, 3, true)]
	[InlineData(2, 4, false)]
	[InlineData(3, 5, true)]
	[InlineData(3, 6, false)]
	[InlineData(4, 7, true)]
	[InlineData(4, 8, false)]
	public void ATrucksPadlockShowsWhileTooFewLevelsAreUnlocked(int next, int unlocked, bool locked)
	{
		selectedBikeData data = TruckSelection(unlocked);
		for (int i = 0; i < next; i++) Host.Click(GameObject.Find("NextBtn"));
		Assert.Equal(locked, ((GameObject)typeof(selectedBikeData).GetField("lockTex" + (next + 1)).GetValue(data)).activeSelf);
	}

	[Theory]
	[InlineData("Bus2", 2, null)]
	[InlineData("Bus2", 3, "truck2")]
	[InlineData("Bus3", 3, null)]
	[InlineData("Bus3", 4, "truck3")]
	[InlineData("Bus4", 5, null)]
	[InlineData("Bus4", 6, "truck4")]
	[InlineData("Bus5", 7, null)]
	[InlineData("Bus5", 8, "truck5")]
	public void ATapOnALockedBusDoesNothing(string bus, int unlocked, string selected)
	{
		TruckSelection(unlocked);
		Host.Click(GameObject.Find(bus));
		Assert.Equal(selected, selectedBikeData.selectedbike);
		Assert.Equal(selected == null ? "TruckSelection" : "Loading", Application.loadedLevelName);
	}

	// Level selection

	static LEVELSELECTION LevelSelection(int unlocked)
	{
		Open("LevelSelect", unlocked);
		// All ten buttons and padlocks start off-screen at y 1.5, so the screen itself must place
		// the visible page.
		LEVELSELECTION s = new GameObject("LevelSelection").AddComponent<LEVELSELECTION>();
		s.leftarrow = Scenes.Gui("leftarrow", 0.02f, 0.45f);
		s.rightarrow = Scenes.Gui("rightarrow", 0.9f, 0.45f);
		s.Back_Btn = Scenes.Gui("Back_Btn", 0.02f, 0.05f);
		for (int i = 1; i <= 10; i++) {
			typeof(LEVELSELECTION).GetField("level" + i).SetValue(s, Scenes.Gui("level" + i, 0.5f, 1.5f));
			typeof(LEVELSELECTION).GetField("lock" + i).SetValue(s, Scenes.Gui("lock" + i, 0.5f, 1.5f));
		}
		Host.Step();
		return s;
	}

	/// <summary>
	/// Reads a button or padlock field by a name built at run time.
	/// </summary>
	static GUITexture Field(LEVELSELECTION s, string name) { return (GUITexture)typeof(LEVELSELECTION).GetField(name).GetValue(s); }

	[Fact]
	public void LevelSelectionPagesToLevelFourAndLoadsIt()
	{
		LEVELSELECTION s = LevelSelection(4);
		Assert.False(s.leftarrow.gameObject.activeSelf);
		// With four levels unlocked, the padlocks for 1 to 4 are hidden and lock 5 shows.
		Assert.False(s.lock1.gameObject.activeSelf);
		Assert.False(s.lock4.gameObject.activeSelf);
		Assert.True(s.lock5.gameObject.activeSelf);
		Host.Click(s.rightarrow);
		// Page two starts with level 4, in the first slot at x 0.15.
		Assert.Equal(0.15f, s.level4.transform.position.x);
		Assert.True(s.leftarrow.gameObject.activeSelf);
		Host.Click(s.level4);
		Assert.Equal("level4", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);

		s = LevelSelection(4);
		Host.Click(s.Back_Btn);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheArrowsPageThroughFourPages()
	{
		LEVELSELECTION s = LevelSelection(0);
		// Pages hold three levels each and start at levels 1, 4, 7 and 10. Level 10 is alone on
		// page 4 and sits centred at 0.425.
		string[] first = { "level1", "level4", "level7", "level10" };
		for (int page = 1; page <= 4; page++) {
			if (page > 1) Host.Click(s.rightarrow);
			GUITexture shown = Field(s, first[page - 1]);
			Assert.True(shown.gameObject.activeSelf);
			Assert.Equal(page == 4 ? 0.425f : 0.15f, shown.transform.position.x);
		}
		Assert.False(s.rightarrow.gameObject.activeSelf);
		// Level 7, from a page already passed, is moved away to x -2.
		Assert.Equal(-2f, s.level7.transform.position.x);
		for (int page = 3; page >= 1; page--) {
			Host.Click(s.leftarrow);
			Assert.Equal(0.15f, Field(s, first[page - 1]).transform.position.x);
		}
		Assert.False(s.leftarrow.gameObject.activeSelf);
		Assert.True(s.rightarrow.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(0, 1, "level1")]
	[InlineData(1, 2, "")]
	[InlineData(2, 2, "level2")]
	[InlineData(2, 3, "")]
	public void ALevelLoadsOnlyOnceUnlocked(int unlocked, int level, string loads)
	{
		LEVELSELECTION s = LevelSelection(unlocked);
		Host.Click(Field(s, "level" + level));
		Assert.Equal(loads, Loading.levelName);
		Assert.Equal(loads == "" ? "LevelSelect" : "Loading", Application.loadedLevelName);
		Assert.Equal(level > 1 && unlocked < level, Field(s, "lock" + level).gameObject.activeSelf);
	}

	// Level list (levels)

	/// <summary>Clicks the middle of the levels screen's button n, laid out as levels.OnGUI lays it out.</summary>
	static void ClickLevelButton(int n)
	{
		// Screen.width and Screen.height are ints, so the sixths, thirds and halves here round
		// down.
		float[] x = { Screen.width / 6, Screen.width / 3, Screen.width / 2 };
		float[] y = { Screen.height / 8, Screen.height / 3.5f, Screen.height / 2.25f, Screen.height / 1.6f };
		// Buttons fill three columns, with row (n-1)/3 and column (n-1)%3, and level 10 alone in
		// the middle column of row 4. For example, n = 5 gives x = width/3 and y = height/3.5.
		float gx = n == 10 ? Screen.width / 3 : x[(n - 1) % 3], gy = y[(n - 1) / 3];
		// Adds width/16 and height/16 to reach the button's middle, and flips y because GUI rows
		// count down from the top.
		Host.Click(gx + Screen.width / 16, Screen.height - (gy + Screen.height / 16));
	}

	[Theory]
	[InlineData(0, 1, "LEVEL1")]
	[InlineData(3, 3, "LEVEL3")]
	[InlineData(2, 3, "")]
	[InlineData(9, 10, "")]
	[InlineData(10, 10, "LEVEL10")]
	public void TheLevelListLoadsALevelOnceItIsUnlocked(int unlocked, int level, string loads)
	{
		Open("levels", unlocked);
		new GameObject("levels").AddComponent<levels>();
		Host.Step();
		ClickLevelButton(level);
		Assert.Equal(loads == "" ? "levels" : loads, Application.loadedLevelName);
	}

	// World selection

	static void WorldSelection(int unlocked)
	{
		Open("world", unlocked);
		foreach (string name in new[] { "BG", "lvltext", "world1", "world2", "world3", "lock2", "lock3", "home", "mgames", "completetext", "title", "facebook", "innerbox", "leveltext", "lBorad", "google", "Achievements" })
			Scenes.Gui(name, 0.5f, 1.5f);
		new GameObject("worldselection").AddComponent<worldselection>();
		Host.Step();
	}

	[Fact]
	public void WorldSelectionShowsWorldTwoOpenFromSixLevels()
	{
		WorldSelection(6);
		// Six levels open world 2, whose padlock is destroyed, while lock 3 remains.
		Assert.Null(GameObject.Find("lock2"));
		Assert.NotNull(GameObject.Find("lock3"));
		Host.Click(GameObject.Find("world2").guiTexture);
		Assert.Equal("world2", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("world1", 0, "LevelSelect")]
	[InlineData("world2", 5, "world")]
	[InlineData("world3", 10, "world")]
	[InlineData("world3", 11, "world3")]
	[InlineData("home", 0, "Menu")]
	public void WorldSelectionTaps(string tap, int unlocked, string scene)
	{
		WorldSelection(unlocked);
		Assert.Equal(unlocked >= 11, GameObject.Find("lock3") == null);
		Host.Click(GameObject.Find(tap).guiTexture);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	// World level pickers (world1, world3)

	static void WorldPicker(Type picker, int unlocked)
	{
		Open("world", unlocked);
		Vector2[] level = { new Vector2(0.08f, 0.564f), new Vector2(0.5f, 0.58f), new Vector2(0.29f, 0.34f), new Vector2(0.09f, 0.1f), new Vector2(0.504f, 0.09f) };
		for (int i = 1; i <= 10; i++) {
			// Levels 1 to 5 take their page-one spots. Levels 6 to 10 form a column at x 0.75,
			// from y 0.05 to 0.77 in steps of 0.18.
			Scenes.Gui("level" + i, i <= 5 ? level[i - 1].x : 0.75f, i <= 5 ? level[i - 1].y : 0.18f * (i - 6) + 0.05f);
			if (i > 1) Scenes.Gui("lock" + i, 0.5f, 1.5f);
		}
		foreach (string name in new[] { "BG", "lvltext", "completetext", "title", "facebook", "innerbox", "leveltext", "lBorad", "google", "Achievements" })
			Scenes.Gui(name, 0.5f, 1.5f);
		Scenes.Gui("mgames", 0.5f, 1.5f);
		Scenes.Gui("home", 0.3f, 1.5f);
		Scenes.Gui("Leftarrow", 0.9f, 0.5f);
		Scenes.Gui("Rightarrow", 0.95f, 0.5f);
		// Adding the component by Type lets one scene serve both world1 and world3.
		new GameObject("picker").AddComponent(picker);
		Host.Step();
	}

	static GUITexture Gui(string name) { return GameObject.Find(name).guiTexture; }

	[Theory]
	[InlineData(typeof(world1), "levelUnlocked2", "level4")]
	[InlineData(typeof(world3), "levelUnlocked4", "level14")]
	public void AWorldPickerPagesAndLoadsAnUnlockedLevel(Type picker, string art, string loads)
	{
		WorldPicker(picker, 4);
		GUITexture level4 = Gui("level4");
		// The art on level 4 shows which picker drew it. The level 5 button is locked with four
		// unlocked, so its texture is null.
		Assert.Equal(art, level4.texture.name);
		Assert.Null(Gui("level5").texture);
		GUITexture left = Gui("Leftarrow"), right = Gui("Rightarrow");

		Host.Click(right);
		// GameObject.Find skips inactive objects, so a null here means the page-one buttons were
		// hidden. Level 5 then appears and the right arrow goes away.
		Assert.Null(GameObject.Find("level1"));
		Assert.NotNull(GameObject.Find("level5"));
		Assert.False(right.gameObject.activeSelf);
		Host.Click(left);
		Assert.NotNull(GameObject.Find("level1"));
		Assert.Null(GameObject.Find("level4"));
		Host.Click(right);

		Host.Click(level4);
		// world1's fourth button loads level4, and world3's loads level14.
		Assert.Equal(loads, Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(world1))]
	[InlineData(typeof(world3))]
	public void AButtonOfTheHiddenPageTakesNoTap(Type picker)
	{
		WorldPicker(picker, 3);
		// Level 1 is moved under level 4, so after paging, a tap at level 4's spot would reach
		// hidden level 1 if it still took taps.
		Gui("level1").transform.position = Gui("level4").transform.position;
		Host.Click(Gui("Rightarrow"));
		Host.Click(Gui("level4"));	// locked, over the hidden level 1
		Assert.Equal("world", Application.loadedLevelName);
		Assert.Equal("", Loading.levelName);
	}

	[Theory]
	[InlineData(typeof(world1), "level5", 4, "world", "")]
	[InlineData(typeof(world1), "level2", 1, "world", "")]
	[InlineData(typeof(world3), "level3", 3, "Loading", "level13")]
	[InlineData(typeof(world3), "level5", 4, "world", "")]
	[InlineData(typeof(world1), "mgames", 0, "Loading", "TruckSelection")]
	[InlineData(typeof(world3), "mgames", 0, "Loading", "world")]
	[InlineData(typeof(world1), "home", 0, "Menu", "")]
	[InlineData(typeof(world3), "home", 0, "Menu", "")]
	public void WorldPickerTaps(Type picker, string tap, int unlocked, string scene, string next)
	{
		WorldPicker(picker, unlocked);
		Host.Click(Gui(tap));
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(next, Loading.levelName);
	}
}
