/*
 * Builds the third world's level-select screen. Start sizes each GUITexture to the current screen,
 * picks tween targets, starts staggered iTween animations and then swaps in unlocked-level art
 * through checkLocks. The five level buttons are split over two pages: levels 1–3 or levels 4–5
 * are active, each with their padlocks, and the arrow buttons switch between them. Update turns
 * each left-click into a hit test in MovementControl, which takes the shown page's levels only and
 * gates levels 2–5 on the unlocked count saved in PlayerPrefs. A chosen level goes through
 * loadGame, which passes the scene name to the Loading scene.
 */
using UnityEngine;

public class world3 : MonoBehaviour {

	/// <summary>
	/// Tween targets for iTween.MoveTo, in the viewport units that GUITexture positions use (0 to 1
	/// across and up the screen). z is never passed to a tween, and for several entries only y is.
	/// </summary>
	private Vector3 _lvlcomtxtpos = new Vector3(0.29f,0.85f,1.0f);
	private Vector3 _mgamespos = new Vector3(0.02f,0.017f,1f);
	private Vector3 _level1pos = new Vector3(0.08f,0.564f,1.0f);
	private Vector3 _level2pos = new Vector3(0.5f,0.58f,1.0f);
	private Vector3 _level3pos = new Vector3(0.29f,0.34f,1.0f);
	private Vector3 _titlePos = new Vector3(0.12f,0.79f,1.0f);
	private Vector3 _lvltxtpos = new Vector3(0.06f,0.6f,1.0f);
	private Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1.0f);
	private Vector3 _homepos = new Vector3(0.3f,0.08f,1.0f);
	private Vector3 _nextpos = new Vector3(0.44f,0.075f,1.0f);
	private Vector3 _fbpos = new Vector3(0.15f,0.06f,1.0f);
	private Vector3 _lboardpos = new Vector3(0.01f,0f,1.0f);
	private Vector3 _googlepos = new Vector3(0.632f,0.09f,1.0f);
	private Vector3 _achpos = new Vector3(0.10f,0f,1.0f);
	private Vector3 _brshpos = new Vector3(0.2f,0.2f,1.0f);
	private Vector3 _level4pos;
	private Vector3 _level5pos;
	private Vector3 _lock2pos = new Vector3(-0.16f,0.5f,1f);
	private Vector3 _lock3pos = new Vector3(0.23f,0.3f,1f);
	private Vector3 _lock4pos = new Vector3(0.23f,0.45f,1f);
	private Vector3 _lock5pos = new Vector3(0.23f,0.45f,1f);
	private GUITexture background;
	private GUITexture brsh;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture lvlcomtext;
	private GUITexture lvlcombox;
	private GUITexture next;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;
	private GUITexture lvltext;
	private GUITexture level1;
	private GUITexture level3;
	private GUITexture level2;
	private GUITexture level4;
	private GUITexture level5;
	private GUITexture lock2;
	private GUITexture lock3;
	private GUITexture lock4;
	private GUITexture lock5;
	private GUITexture rightarrow;
	private GUITexture leftarrow;
	/// <summary>
	/// Scratch results shared by the helpers that buttoncalculations chains. Each call overwrites
	/// them, so an element's inset must be set before the next element is measured.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;


	private int nextlevel;

	void Start () {
		_level4pos = new Vector3(0.09f,0.1f,1.0f);
		_level5pos = new Vector3(0.504f,0.09f,1.0f);




		// The pixelInset authored in the scene is read here as the reference size. The assignment
		// on the next line must come after this call, or the scaled size would be measured
		// instead.
		lvlcomtext = GameObject.Find ("lvltext").guiTexture;
		buttoncalculations (lvlcomtext.gameObject.guiTexture.pixelInset.width, lvlcomtext.gameObject.guiTexture.pixelInset.height, 1280, 480);
		// Width is Screen.width/ydashval = Screen.width × authoredWidth / 1280, and height is
		// Screen.width/zval = Screen.width × authoredHeight / 1280. The texture keeps its aspect
		// ratio and scales as if it were authored for a 1280-pixel-wide screen.
		lvlcomtext.pixelInset = new Rect (0,0,Screen.width/(ydashval), Screen.width/(zval));
		
		mgames = GameObject.Find ("mgames").guiTexture;
		buttoncalculations (mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280, 480);
		mgames.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
				
		level1 = GameObject.Find ("level1").guiTexture;
		buttoncalculations (level1.gameObject.guiTexture.pixelInset.width, level1.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level1.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
		
		level2 = GameObject.Find ("level2").guiTexture;
		buttoncalculations (level2.gameObject.guiTexture.pixelInset.width, level2.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level2.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
		
		level3 = GameObject.Find ("level3").guiTexture;
		buttoncalculations (level3.gameObject.guiTexture.pixelInset.width, level3.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level3.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
		
		level4 = GameObject.Find ("level4").guiTexture;
		buttoncalculations (level4.gameObject.guiTexture.pixelInset.width, level4.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level4.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
		
		level5 = GameObject.Find ("level5").guiTexture;
		buttoncalculations (level5.gameObject.guiTexture.pixelInset.width, level5.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level5.pixelInset = new Rect (0,0, ((Screen.width/(ydashval))),((Screen.width/(zval))));
		
		
		background = GameObject.Find ("BG").guiTexture;
		background.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		// From here on, sizes are plain fractions of the screen rather than of the authored
		// texture. Elements sized from both width and height change shape with the screen's aspect
		// ratio.
		brsh = GameObject.Find ("completetext").guiTexture;
		brsh.pixelInset = new Rect (0, 0, Screen.width / 1.75f, (Screen.height/2));




		title = GameObject.Find ("title").guiTexture;
		title.pixelInset = new Rect (0, 0, Screen.width / 1.5f, (Screen.width/10));
		
		////// Buttons  ////
		home = GameObject.Find ("home").guiTexture;
		// Integer division truncates: on a 1000-pixel-wide screen this gives an 83-pixel square.
		home.pixelInset = new Rect (0, 0, (Screen.width/12), (Screen.width /12));
		
		fb = GameObject.Find ("facebook").guiTexture;
		fb.pixelInset = new Rect (0, 0, (Screen.width/5), (Screen.height/8));
		
		lvlcombox = GameObject.Find ("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect (0, 0, Screen.width/1.35f, Screen.height/1.1f);
		
		lvltext = GameObject.Find ("leveltext").guiTexture;
		lvltext.pixelInset = new Rect (0, 0, Screen.width/2.9f, Screen.height/5.5f);
		
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset = new Rect (0, 0, Screen.width/13, Screen.height/7.5f);

		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect (0, 0, (Screen.width/5),(Screen.height/12));

		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect (0, 0, Screen.width/13, Screen.height/7.5f);

		lock2 = GameObject.Find ("lock2").guiTexture;
		// Padlocks use Screen.width/8 by Screen.width/10, both truncated, which keeps roughly a
		// 5:4 shape on any screen.
		lock2.pixelInset = new Rect (0, 0, (Screen.width/8), (Screen.width/10));

		lock3 = GameObject.Find ("lock3").guiTexture;
		lock3.pixelInset = new Rect (0, 0, (Screen.width/8), (Screen.width/10));




		lock4 = GameObject.Find ("lock4").guiTexture;
		lock4.pixelInset = new Rect (0, 0, (Screen.width/8), (Screen.width/10));

		lock5 = GameObject.Find ("lock5").guiTexture;
		lock5.pixelInset = new Rect (0, 0, (Screen.width/8), (Screen.width/10));

		leftarrow = GameObject.Find("Leftarrow").guiTexture;
		leftarrow.pixelInset = new Rect (0, 0, (Screen.width/22), (Screen.width/22));
		
		rightarrow = GameObject.Find("Rightarrow").guiTexture;
		rightarrow.pixelInset = new Rect (0, 0, (Screen.width/22), (Screen.width/22));

		// When at least four levels are unlocked and lock4 is active, the level 4 target x changes
		// from 0.09 to 0.084 before the tween below reads it. PlayerPrefs.GetInt returns 0 for a
		// key that was never saved, so a fresh install skips both branches.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy){
			_level4pos = new Vector3(0.084f,0.1f,1.0f);
			print("..................................");
		}

		if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy){
			_level5pos = new Vector3(0.504f,0.09f,1.0f);
		
		}



		////// animations

		///// Text
		
		
		iTween.MoveTo (lvlcomtext.gameObject,
		               iTween.Hash ("x", _lvlcomtxtpos.x,
		             "y", _lvlcomtxtpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		
		// The fade starts at 0.2 s and the scale-down at 0.3 s, and both finish before the move
		// begins at 1 s.
		iTween.FadeTo (lvlcomtext.gameObject,
		               iTween.Hash ("alpha", 1,
		             "time", .3,
		             "delay", 0.2,
		             "easetype", "easeOutQuint"));
		
		// A transform scale of 0 leaves the GUITexture's on-screen size to its pixelInset alone,
		// which is the size set at the top of Start.
		iTween.ScaleTo (lvlcomtext.gameObject,
		                iTween.Hash ("x", 0,
		             "y", 0,
		             "time", .3,
		             "delay", 0.3,
		             "easetype", "easeOutQuint"));
		

		///// Level3

		
		iTween.MoveTo (level3.gameObject,
		               iTween.Hash ("x", _level3pos.x,
		             "y", _level3pos.y,
		             "time", .1,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		
		// Level 3 fades and scales from 0.8 s and then snaps into place in 0.1 s at 1 s. Levels 1,
		// 2, 4 and 5 start moving together later, at 1.2 s.
		iTween.FadeTo (level3.gameObject,
		               iTween.Hash ("alpha", 1,
		             "time", .3,
		             "delay", 0.8,
		             "easetype", "easeOutQuint"));
		
		iTween.ScaleTo (level3.gameObject,
		                iTween.Hash ("x", 0,
		             "y", 0,
		             "time", .3,
		             "delay", 0.8,
		             "easetype", "easeOutQuint"));
		
		

		iTween.MoveTo (level1.gameObject,
		               iTween.Hash ("x", _level1pos.x,
		             "y", _level1pos.y,
		             "time", .5,
		             "delay", 1.2,
		             "easetype", "easeOutQuint"));
		
		iTween.MoveTo (level2.gameObject,
		               iTween.Hash ("x", _level2pos.x,
		             "y", _level2pos.y,
		             "time", .5,
		             "delay", 1.2,
		             "easetype", "easeOutQuint"));
		

		// The Hash stores the float values now, so changing _level4pos after this call does not
		// move the button.
		iTween.MoveTo (level4.gameObject,
		               iTween.Hash ("x", _level4pos.x,
		             "y", _level4pos.y,
		             "time", .5f,
		             "delay", 1.2,
		             "easetype", "easeOutQuint"));
		
		
		iTween.MoveTo (level5.gameObject,
		               iTween.Hash ("x", _level5pos.x,
		             "y", _level5pos.y,
		             "time", .5f,
		             "delay", 1.2,
		             "easetype", "easeOutQuint"));
		
		iTween.MoveTo (mgames.gameObject,
		               iTween.Hash ("x", _mgamespos.x,
		             "y", _mgamespos.y,
		             "time", .4,
		             "delay", 1.7,
		             "easetype", "easeOutQuint"));
		
		
		// The background and the title's elastic scale and drop all start at 0 s, so the frame
		// appears before the buttons do.
		iTween.FadeTo (background.gameObject,
		               iTween.Hash ("alpha", 1,
		             "time", .5,
		             "delay", 0,
		             "easetype", "easeincubic"));
		
		iTween.FadeTo (title.gameObject,
		               iTween.Hash ("alpha", 1,
		             "time", 1,
		             "delay", 0.2,
		             "easetype", "easeincubic"));
		
		iTween.ScaleTo (title.gameObject,
		                iTween.Hash ("x", 0.1,
		             "y", 0.1,
		             "time", 1,
		             "delay", 0,
		             "easetype", "easeOutElastic"));
		
		iTween.MoveTo (title.gameObject,
		               iTween.Hash ("y", _titlePos.y,
		             "time", 1,
		             "delay", 0,
		             "easetype", "easeOutElastic"));
		
		// The elements from here slide only vertically and keep their scene x. All of them start
		// at 1 s and take 0.5 s.
		iTween.MoveTo (lvlcombox.gameObject,
		               iTween.Hash ("y", _lvlconboxpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		
		iTween.MoveTo (home.gameObject,
		               iTween.Hash ("y", _homepos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		
		iTween.MoveTo (fb.gameObject,
		               iTween.Hash ("y", _fbpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		
		iTween.MoveTo (lvltext.gameObject,
		               iTween.Hash ("y", _lvltxtpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));
		

		iTween.MoveTo (lboard.gameObject,
		               iTween.Hash ("y", _lboardpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		iTween.MoveTo (google.gameObject,
		               iTween.Hash ("y", _googlepos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		iTween.MoveTo (achiev.gameObject,
		               iTween.Hash ("y", _achpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));


		iTween.MoveTo (brsh.gameObject,
		               iTween.Hash ("y", _brshpos.y,
		             "time", .5,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		// Padlocks jump to their y targets in 0.05 s at 1 s, so they are in place before the level
		// buttons arrive at 1.2 s.
		iTween.MoveTo (lock2.gameObject,
		               iTween.Hash ("y", _lock2pos.y,
		             "time", .05f,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		iTween.MoveTo (lock3.gameObject,
		               iTween.Hash ("y", _lock3pos.y,
		             "time", .05f,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		iTween.MoveTo (lock4.gameObject,
		               iTween.Hash ("y", _lock4pos.y,
		             "time", .05f,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		iTween.MoveTo (lock5.gameObject,
		               iTween.Hash ("y", _lock5pos.y,
		             "time", .05f,
		             "delay", 1,
		             "easetype", "easeOutQuint"));

		// This is the only call to checkLocks, so texture swaps depend on which padlocks are
		// active at startup. Later page flips never run it again.
		checkLocks ();
	}
	
	// Update is called once per frame
	void Update () {
		// Only button 0 presses are handled. Input.mousePosition uses the same bottom-left pixel
		// origin as GetScreenRect, so the two can be compared directly.
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);

		}
	}
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth, float pageres,float minscreen)
	{
		xdashval = buttonwidth * minscreen/pageres;
		
	}
	
	/// <summary>
	/// Traced through, this reduces to pageres / buttonwidth, so minscreen cancels out of the final
	/// size.
	/// </summary>
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen /(xdashval);
	}
	void zfun()
	{
		zval =  xval * ydashval;
	}


	/// <summary>
	/// Runs the helpers in dependency order, each one reading the field the previous one wrote. For
	/// a 200×100 inset on a 640-pixel-wide screen: xval 2, xdashval 75, ydashval 6.4, zval 12.8,
	/// which gives a 100×50 inset. A zero width or height makes these float divisions yield
	/// infinity or NaN rather than throw.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}

	/// <summary>
	/// Every check is a separate if, so a point inside several rectangles triggers each matching
	/// action in order. Level n, for n from 2 to 5, needs a saved count of at least n; with a count
	/// of 3, taps on levels 4 and 5 do nothing.
	/// </summary>
	void MovementControl(Vector2 position){
		if(home.GetScreenRect().Contains(position)){
			// Home loads the Menu scene directly instead of going through the Loading scene.
			Application.LoadLevel("Menu");
		}

		if(level1.GetScreenRect().Contains(position) && level1.gameObject.activeInHierarchy)
		{
			// Button n loads the scene named level1n; for example, level3 loads level13.
			loadGame("level11");
		}

		if(level2.GetScreenRect().Contains(position) && level2.gameObject.activeInHierarchy && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=2)
		{
			loadGame("level12");
		}
		
		if(level3.GetScreenRect().Contains(position) && level3.gameObject.activeInHierarchy && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=3)
		{
			loadGame("level13");

		}
		if(level4.GetScreenRect().Contains(position) && level4.gameObject.activeInHierarchy && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=4)
		{
			loadGame("level14");
		}

		if(level5.GetScreenRect().Contains(position) && level5.gameObject.activeInHierarchy && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=5)
		{
			loadGame("level15");
		}

		if(mgames.GetScreenRect().Contains(position))
		{
			loadGame("world");
		}


		// Switches to page two: levels 4–5, their padlocks and the left arrow become active, while
		// levels 1–3, their padlocks and this arrow are deactivated.
		if(rightarrow.GetScreenRect().Contains(position)){
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(false);
			level4.gameObject.SetActive(true);
			level5.gameObject.SetActive(true);
			leftarrow.gameObject.SetActive(true);
			rightarrow.gameObject.SetActive(false);

			lock2.gameObject.SetActive(false);
			lock3.gameObject.SetActive(false);
			lock4.gameObject.SetActive(true);
			lock5.gameObject.SetActive(true);
		}

		// Restores page one. This block is the exact mirror of the one above, and the two must
		// stay in sync so each page shows matching buttons and padlocks.
		if(leftarrow.GetScreenRect().Contains(position)){
			level1.gameObject.SetActive(true);
			level2.gameObject.SetActive(true);
			level3.gameObject.SetActive(true);
			level4.gameObject.SetActive(false);
			level5.gameObject.SetActive(false);

			lock2.gameObject.SetActive(true);
			lock3.gameObject.SetActive(true);
			lock4.gameObject.SetActive(false);
			lock5.gameObject.SetActive(false);

			leftarrow.gameObject.SetActive(false);
			rightarrow.gameObject.SetActive(true);
		}


	}

	/// <summary>
	/// The scene name is stored in the static Loading.levelName first, so the value is in place
	/// when the Loading scene runs.
	/// </summary>
	void loadGame(string levelName)
	{
		Loading.levelName = levelName;
		Application.LoadLevel ("Loading");
	}

	/// <summary>
	/// Replaces level N's texture with the Resources asset levelUnlockedN when at least N levels
	/// are unlocked and that level's padlock is active in the hierarchy. The padlock itself stays
	/// active. If the asset is missing or is not a Texture2D, the cast gives null and the button is
	/// left with no texture.
	/// </summary>
	void checkLocks(){
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2 && lock2.gameObject.activeInHierarchy)
		{
			level2.guiTexture.texture = Resources.Load ("levelUnlocked2") as Texture2D;
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3 && lock3.gameObject.activeInHierarchy)
		{
			level3.guiTexture.texture = Resources.Load ("levelUnlocked3") as Texture2D;
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy)
		{
			level4.guiTexture.texture = Resources.Load ("levelUnlocked4") as Texture2D;
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy)
		{
			level5.guiTexture.texture = Resources.Load ("levelUnlocked5") as Texture2D;
		}

	}
}
