/*
 * Runs a level-select screen. At scene start it looks up named GUITexture objects, sizes them for
 * the current screen, animates them into place with iTween, and gives an unlocked texture to
 * levels that the saved unlock count allows. Each left click in Update goes to MovementControl,
 * which tests the click against each button's screen rect and either changes scene or flips
 * between two pages of level buttons and locks. Level buttons are sized through
 * buttoncalculations, which leaves its result in the shared fields ydashval and zval, so each call
 * must be followed directly by the pixelInset assignment that reads them. The unlock count comes
 * from PlayerPrefs under gameEnum.LevelsUnlocked and is compared with each level's number both
 * when drawing and when a level is clicked.
 */
using UnityEngine;

public class world1 : MonoBehaviour {
	GUITexture brsh;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	/// <summary>
	/// Target positions in viewport units, from 0 to 1 across the screen with the origin at
	/// bottom-left; Start passes only the y component of most of them to iTween.MoveTo, so x comes
	/// from each object's placement in the scene.
	/// </summary>
	Vector3 _lvlcomtxtpos = new Vector3(0.29f,0.85f,1.0f), _mgamespos = new Vector3(0.04f,0.017f,1.0f), _level1pos = new Vector3(0.122f,0.56f,1.0f), _level2pos = new Vector3(0.21f,0.4f,1.0f), _level3pos = new Vector3(0.29f,0.34f,1.0f), _titlePos = new Vector3(0.12f,0.79f,1.0f), _lvltxtpos = new Vector3(0.06f,0.6f,1.0f), _lvlconboxpos = new Vector3(0.01f,0.079f,1.0f), _homepos = new Vector3(0.3f,0.08f,1.0f), _nextpos = new Vector3(0.44f,0.075f,1.0f), _fbpos= new Vector3(0.15f,0.06f,1.0f), _lboardpos= new Vector3(0.01f,0.0f,1.0f), _googlepos= new Vector3(0.632f,0.09f,1.0f), _achpos= new Vector3(0.1f,0.00f,1.0f), _brshpos= new Vector3(0.2f,0.2f,1.0f),_lock2pos = new Vector3(-0.16f,0.5f,1.0f), _lock3pos = new Vector3(0.23f,0.3f,1.0f), _lock4pos = new Vector3(0.23f,0.45f,1.0f), _lock5pos = new Vector3(0.23f,0.45f,1.0f);
	GUITexture home;
	GUITexture lvlcombox ;
	GUITexture next;
	GUITexture title;
	GUITexture mgames;
	GUITexture fb;
	GUITexture lvltext;
	GUITexture level1;
	GUITexture level3;
	GUITexture level2;
	GUITexture level4;
	GUITexture level5;
	GUITexture level6;
	GUITexture level7;
	GUITexture level8;
	GUITexture level9;
	GUITexture level10;
	
	GUITexture lock2;
	GUITexture lock3;
	GUITexture lock4;
	GUITexture lock5;
	GUITexture lock6;
	GUITexture lock7;
	GUITexture lock8;
	GUITexture lock9;
	GUITexture lock10;
	
	GUITexture rightarrow;
	GUITexture leftarrow;
	GUITexture levelsBoard;
	/// <summary>
	/// Scratch results of buttoncalculations: xval is the authored aspect ratio, xdashval the width
	/// rescaled from 1280 to 480, and ydashval and zval the divisors of Screen.width that give the
	/// final width and height.
	/// </summary>
	float xval , xdashval , ydashval , zval ;
    /// <summary>
    /// Assigned in Start, where the unlock count and the visibility of lock4 and lock5 can replace
    /// them.
    /// </summary>
    Vector3 _level4pos, _level5pos;
	
	int nextlevel;
	
	/// <summary>
	/// Every GameObject.Find here needs an object with that exact name in the scene, or the
	/// following guiTexture access throws a NullReferenceException.
	/// </summary>
	void Start (){
		_level4pos = new Vector3(0.09f,0.1f,1.0f);
		_level5pos = new Vector3(0.504f,0.09f,1.0f);
		mgames = GameObject.Find("mgames").guiTexture;
		// The authored pixelInset width and height feed the size calculation, so this reads the
		// value set in the scene before the next line overwrites it.
		buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280,480);
		// Width is Screen.width/ydashval and height is Screen.width/zval; both scale with screen
		// width only, so the button keeps its authored aspect ratio on any screen shape.
		mgames.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level1 = GameObject.Find("level1").guiTexture;
		buttoncalculations(level1.gameObject.guiTexture.pixelInset.width,level1.gameObject.guiTexture.pixelInset.height,1280,480);
		level1.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level2 = GameObject.Find("level2").guiTexture;
		buttoncalculations(level2.gameObject.guiTexture.pixelInset.width,level2.gameObject.guiTexture.pixelInset.height,1280,480);
		level2.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level3 = GameObject.Find("level3").guiTexture;
		buttoncalculations(level3.gameObject.guiTexture.pixelInset.width,level3.gameObject.guiTexture.pixelInset.height,1280,480);
		level3.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level4 = GameObject.Find("level4").guiTexture;
		buttoncalculations(level4.gameObject.guiTexture.pixelInset.width,level4.gameObject.guiTexture.pixelInset.height,1280,480);
		level4.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level5 = GameObject.Find("level5").guiTexture;
		buttoncalculations(level5.gameObject.guiTexture.pixelInset.width,level5.gameObject.guiTexture.pixelInset.height,1280,480);
		level5.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level6 = GameObject.Find("level6").guiTexture;
		buttoncalculations(level6.gameObject.guiTexture.pixelInset.width,level6.gameObject.guiTexture.pixelInset.height,1280,480);
		level6.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level7 = GameObject.Find("level7").guiTexture;
		buttoncalculations(level7.gameObject.guiTexture.pixelInset.width,level7.gameObject.guiTexture.pixelInset.height,1280,480);
		level7.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level8 = GameObject.Find("level8").guiTexture;
		buttoncalculations(level8.gameObject.guiTexture.pixelInset.width,level8.gameObject.guiTexture.pixelInset.height,1280,480);
		level8.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level9 = GameObject.Find("level9").guiTexture;
		buttoncalculations(level9.gameObject.guiTexture.pixelInset.width,level9.gameObject.guiTexture.pixelInset.height,1280,480);
		level9.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		level10 = GameObject.Find("level10").guiTexture;
		buttoncalculations(level10.gameObject.guiTexture.pixelInset.width,level10.gameObject.guiTexture.pixelInset.height,1280,480);
		level10.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		brsh = GameObject.Find("completetext").guiTexture;
		// The remaining textures are sized as plain fractions of the screen, some mixing width and
		// height, so their aspect ratio follows the screen's.
		brsh.pixelInset = new Rect(0,0,Screen.width/1.75f,Screen.height/2);
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/1.5f,Screen.width/10);
		home = GameObject.Find("home").guiTexture;
		home.pixelInset = new Rect(0,0,Screen.width/12,Screen.width/12);
		fb = GameObject.Find("facebook").guiTexture;
		fb.pixelInset = new Rect(0,0,Screen.width/5,Screen.height/8);
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0,0,Screen.width/1.35f,Screen.height/1.10f);
		lvltext = GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset = new Rect(0,0,Screen.width/2.9f,Screen.height/5.5f);
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset = new Rect(0,0,Screen.width/13,Screen.height/7.5f);
		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect(0,0,Screen.width/5,Screen.height/12);
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect(0,0,Screen.width/13,Screen.height/7.5f);

		
		//locks
		lock2 = GameObject.Find("lock2").guiTexture;
		// All nine locks get the same size, one eighth of the screen width by one tenth.
		lock2.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock3 = GameObject.Find("lock3").guiTexture;
		lock3.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock4 = GameObject.Find("lock4").guiTexture;
		lock4.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock5 = GameObject.Find("lock5").guiTexture;
		lock5.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock6 = GameObject.Find("lock6").guiTexture;
		lock6.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock7 = GameObject.Find("lock7").guiTexture;
		lock7.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock8 = GameObject.Find("lock8").guiTexture;
		lock8.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock9 = GameObject.Find("lock9").guiTexture;
		lock9.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		lock10 = GameObject.Find("lock10").guiTexture;
		lock10.pixelInset = new Rect(0,0,Screen.width/8,Screen.width/10);
		
		// Both arrows are square, one twenty-second of the screen width on each side.
		leftarrow = GameObject.Find("Leftarrow").guiTexture;
		leftarrow.pixelInset = new Rect(0,0,Screen.width/22,Screen.width/22);
		rightarrow = GameObject.Find("Rightarrow").guiTexture;
		rightarrow.pixelInset = new Rect(0,0,Screen.width/22,Screen.width/22);
		

		// Replaces _level4pos when at least four levels are unlocked and lock4 is active at this
		// point; only the x value differs from the one set at the top of Start.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4 && lock4.gameObject.activeInHierarchy)
		{
			_level4pos = new Vector3(0.084f,0.1f,1.0f);
			print("..................................");
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5 && lock5.gameObject.activeInHierarchy)
		{
			_level5pos = new Vector3(0.504f,0.09f,1.0f);
		}
		
		
		// Intro timeline: the title animates from time 0, the panel, buttons and locks move at 1
		// s, the mgames button at 1.7 s, and the level buttons fade in from 2.05 s.
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"time",0.4,"delay",1.7,"easetype","easeOutQuint"));
		
		
		
		// Fade delays step by 0.05 s, from 2.05 for level1 to 2.50 for level10, so the buttons
		// appear one after another; each reaches full alpha over 0.3 s.
		iTween.FadeTo(level1.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.05,"easetype","easeOutQuint"));
		iTween.FadeTo(level2.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.10,"easetype","easeOutQuint"));
		iTween.FadeTo(level3.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.15,"easetype","easeOutQuint"));
		iTween.FadeTo(level4.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.20,"easetype","easeOutQuint"));
		iTween.FadeTo(level5.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.25,"easetype","easeOutQuint"));
		iTween.FadeTo(level6.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.30,"easetype","easeOutQuint"));
		iTween.FadeTo(level7.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.35,"easetype","easeOutQuint"));
		iTween.FadeTo(level8.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.40,"easetype","easeOutQuint"));
		iTween.FadeTo(level9.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.45,"easetype","easeOutQuint"));
		iTween.FadeTo(level10.gameObject,iTween.Hash("alpha",1,"time",0.3, "delay",2.50,"easetype","easeOutQuint"));
		
		
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
		// ScaleTo and MoveTo on the title share a one-second time and the elastic ease, so the
		// title grows and drops into place together; only y is moved.
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(lvlcombox.gameObject,iTween.Hash("y",_lvlconboxpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(home.gameObject,iTween.Hash("y",_homepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",_fbpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lvltext.gameObject,iTween.Hash("y",_lvltxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lboard.gameObject,iTween.Hash("y",_lboardpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(google.gameObject,iTween.Hash("y",_googlepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(achiev.gameObject,iTween.Hash("y",_achpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(brsh.gameObject,iTween.Hash("y",_brshpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		
		// Locks 2 to 5 snap into place in 0.05 s; locks 6 to 10 are sized above but not moved.
		iTween.MoveTo(lock2.gameObject,iTween.Hash("y",_lock2pos.y,"time",0.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock3.gameObject,iTween.Hash("y",_lock3pos.y,"time",0.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock4.gameObject,iTween.Hash("y",_lock4pos.y,"time",0.05f,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lock5.gameObject,iTween.Hash("y",_lock5pos.y,"time",0.05f,"delay",1,"easetype","easeOutQuint"));
	// Runs after all lookups above, since it reads each lock's active state and writes level
	// textures.
	checkLocks();
	}
	
	void Update ()
	{
		
		if(Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition is in screen pixels with the origin at bottom-left, the same
			// space GetScreenRect uses, so no conversion is needed; the Vector2 parameter drops
			// the z component.
			MovementControl(Input.mousePosition);
		}
		
	}
	
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
	xdashval = (buttonwidth*minscreen)/(pageres);
	}
	
	void ydashfun(float minscreen, float xdashval)
	{
	ydashval = minscreen/xdashval;
	}
	
	void zfun()
	{
	zval = xval*ydashval;
	}
	
	/// <summary>
	/// Gives a button a size proportional to Screen.width/1280 that keeps its aspect ratio. Example
	/// with an authored 200 by 100: xval = 2, xdashval = 200*480/1280 = 75, ydashval = 480/75 =
	/// 6.4, zval = 2*6.4 = 12.8; on a 1280-wide screen the inset is 1280/6.4 = 200 by 1280/12.8 =
	/// 100, and on a 640-wide screen it halves to 100 by 50. The 480 cancels out. A zero authored
	/// width or height makes these float divisions produce infinity or NaN.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
	// Order matters: ydashfun reads the xdashval written by xdashfun, and zfun reads both xval and
	// ydashval, so it must come last.
	xfun(buttonwidth,buttonheight);
	xdashfun(buttonwidth,pageres,minscreen);
	ydashfun(minscreen,xdashval);
	zfun();
	}
	
	/// <summary>
	/// Each test below is a separate if, so a click is checked against every button in turn rather
	/// than stopping at the first hit.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		
		if(home.GetScreenRect().Contains(position))
		{
			
				Application.LoadLevel("Menu");
		}
		// Level 1 needs no unlock check. Levels 1 to 5 also require their button to be active, so
		// buttons on the hidden page ignore clicks.
		if(level1.GetScreenRect().Contains(position) && level1.gameObject.activeInHierarchy)
		{
				loadGame("level1");
		}
		// PlayerPrefs.GetInt returns 0 when the key is absent, so without saved progress only
		// level 1 can start; with a stored count of 3, levels 2 and 3 pass and level 4 does not.
		if(level2.GetScreenRect().Contains(position) && level2.gameObject.activeInHierarchy && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
		{
				loadGame ("level2");
		}
		if(level3.GetScreenRect().Contains(position) && level3.gameObject.activeInHierarchy && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
		{
				loadGame("level3");
		}
		if(level4.GetScreenRect().Contains(position) && level4.gameObject.activeInHierarchy && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
		{
				loadGame("level4");
		}
		if(level5.GetScreenRect().Contains(position) && level5.gameObject.activeInHierarchy && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
		{
				loadGame("level5");
		}
		// Levels 6 to 10 are tested only on hit position and unlock count, not on whether the
		// button is active.
		if(level6.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
		{
				loadGame("level6");
		}
		if(level7.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=7)
		{
				loadGame("level7");
		}
		if(level8.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
		{
				loadGame("level8");
		}
		if(level9.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
		{
				loadGame("level9");
		}
		if(level10.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
		{
				loadGame("level10");
		}
		
		
		// Goes through the same Loading scene as the levels, with TruckSelection as the target.
		if(mgames.GetScreenRect().Contains(position))
		{
				loadGame("TruckSelection");
		}
		
		
		// Switches to the second page: hides levels 1 to 3 and locks 2 and 3, shows levels 4 and 5
		// with their locks, and swaps which arrow is visible.
		if(rightarrow.GetScreenRect().Contains(position))
		{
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
		// Restores the first page, the reverse of the right-arrow block. These SetActive calls do
		// not rerun checkLocks, so the textures chosen at Start stay as they are.
		if(leftarrow.GetScreenRect().Contains(position))
		{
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
	/// The level buttons and the mgames button all start through here. The static Loading.levelName
	/// keeps its value across the scene change, so it is set before the Loading scene is requested.
	/// </summary>
	void loadGame (string levelName)
	{
		Loading.levelName = levelName;
		
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// Gives each level from 2 to 10 the unlocked texture when the saved count reaches its number
	/// and its lock object is active at that moment; otherwise the button keeps its scene texture.
	/// All levels use the same resource, and Resources.Load with "as Texture2D" yields null if no
	/// texture of that name exists.
	/// </summary>
	void checkLocks ()
	{
		// Example: a saved count of 4 changes levels 2, 3 and 4, provided lock2, lock3 and lock4
		// are active when Start runs.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2 && lock2.gameObject.activeInHierarchy)
		{
			level2.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3 && lock3.gameObject.activeInHierarchy)
		{
			level3.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4 && lock4.gameObject.activeInHierarchy)
		{
			level4.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5 && lock5.gameObject.activeInHierarchy)
		{
			level5.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6 && lock6.gameObject.activeInHierarchy)
		{
			level6.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7 && lock7.gameObject.activeInHierarchy)
		{
			level7.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8 && lock8.gameObject.activeInHierarchy)
		{
			level8.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9 && lock9.gameObject.activeInHierarchy)
		{
			level9.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10 && lock10.gameObject.activeInHierarchy)
		{
			level10.guiTexture.texture = Resources.Load("levelUnlocked2") as Texture2D;
		}
	}
}
