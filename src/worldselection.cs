/*
 * Builds an animated world-selection screen out of GUITexture objects and turns mouse clicks on
 * them into scene loads. Start looks each element up by object name and resizes it against the
 * current screen. It then queues iTween fades, scales and moves with staggered delays, and finally
 * hides the lock icons of worlds already opened. Sizing for the world, lock, home and mgames
 * buttons goes through buttoncalculations, which leaves its result in four shared float fields
 * that the very next line reads. Update passes each left-click position to MovementControl, which
 * hit-tests the buttons and checks the saved LevelsUnlocked count before opening worlds two and
 * three.
 */
using System;
using UnityEngine;

public class worldselection : MonoBehaviour
{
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

	private GUITexture world1;

	private GUITexture world3;

	private GUITexture world2;

	private GUITexture lock2;

	private GUITexture lock3;

	private int nextlevel;

	/// <summary>
	/// Scratch results of buttoncalculations: xval, xdashval, ydashval and zval are overwritten on
	/// every call and hold only the last button's values.
	/// </summary>
	private float xval;

	private float xdashval;

	private float ydashval;

	private float zval;

	private bool mgamesclicked;

	/// <summary>
	/// Tween targets in the 0 to 1 viewport coordinates that GUITexture objects are placed in;
	/// MoveTo receives only their x and y.
	/// </summary>
	private Vector3 _lvlcomtxtpos = new Vector3(0.4f, 0.85f, 1f);

	private Vector3 _world1pos = new Vector3(0.05f, 0.51f, 1f);

	private Vector3 _world2pos = new Vector3(0.26f, 0.26f, 1f);

	private Vector3 _world3pos = new Vector3(0.46f, 0.04f, 1f);

	private Vector3 _lock2pos = new Vector3(0.29f, 0.304f, 1f);

	private Vector3 _lock3pos = new Vector3(0.485f, 0.07f, 1f);

	private Vector3 _homepos = new Vector3(0.02f, 0.006f, 1f);

	private Vector3 _mgamespos = new Vector3(0.167f, 0.001f, 1f);

	private Vector3 _titlePos = new Vector3(0.12f, 0.79f, 1f);

	private Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1f);

	private Vector3 _nextpos = new Vector3(0.44f, 0.075f, 1f);

	private Vector3 _fbpos = new Vector3(0.15f, 0.06f, 1f);

	private Vector3 _lvltxtpos = new Vector3(0.06f, 0.83f, 1f);

	private Vector3 _lboardpos = new Vector3(0.01f, 0f, 1f);

	private Vector3 _googlepos = new Vector3(0.632f, 0.09f, 1f);

	private Vector3 _achpos = new Vector3(0.1f, 0f, 1f);

	private Vector3 _brshpos = new Vector3(0.2f, 0.2f, 1f);

	private void Start()
	{
		this.background = GameObject.Find("BG").guiTexture;
		this.background.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.lvlcomtext = GameObject.Find("lvltext").guiTexture;
		// The inset width and height set on the object are read here, before the next line
		// overwrites them. buttoncalculations must run right before each assignment because the
		// four fields it fills are shared between buttons.
		this.buttoncalculations(this.lvlcomtext.gameObject.guiTexture.pixelInset.width, this.lvlcomtext.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		// The net effect keeps the inset's aspect ratio and scales it by Screen.width / 1280. For
		// example, an inset of 200 x 100 on a 1920-pixel-wide screen gives xval 2, xdashval 75,
		// ydashval 6.4 and zval 12.8, so the new inset is 300 x 150. The height also follows
		// Screen.width, not Screen.height.
		this.lvlcomtext.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.world1 = GameObject.Find("world1").guiTexture;
		this.buttoncalculations(this.world1.gameObject.guiTexture.pixelInset.width, this.world1.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.world1.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.world2 = GameObject.Find("world2").guiTexture;
		this.buttoncalculations(this.world2.gameObject.guiTexture.pixelInset.width, this.world2.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.world2.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.world3 = GameObject.Find("world3").guiTexture;
		this.buttoncalculations(this.world3.gameObject.guiTexture.pixelInset.width, this.world3.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.world3.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.lock2 = GameObject.Find("lock2").guiTexture;
		this.buttoncalculations(this.lock2.gameObject.guiTexture.pixelInset.width, this.lock2.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.lock2.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.lock3 = GameObject.Find("lock3").guiTexture;
		this.buttoncalculations(this.lock3.gameObject.guiTexture.pixelInset.width, this.lock3.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.lock3.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.home = GameObject.Find("home").guiTexture;
		this.buttoncalculations(this.home.gameObject.guiTexture.pixelInset.width, this.home.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.home.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		this.mgames = GameObject.Find("mgames").guiTexture;
		this.buttoncalculations(this.mgames.gameObject.guiTexture.pixelInset.width, this.mgames.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.mgames.pixelInset = new Rect(0f, 0f, Screen.width / this.ydashval, Screen.width / this.zval);
		// The remaining textures are sized as fixed fractions of the screen rather than from their
		// own inset. Integer divisors such as Screen.width / 4 use integer division and truncate
		// before the result becomes a float.
		this.brsh = GameObject.Find("completetext").guiTexture;
		this.brsh.pixelInset = new Rect(0f, 0f, Screen.width / 1.75f, Screen.height / 2);
		this.title = GameObject.Find("title").guiTexture;
		this.title.pixelInset = new Rect(0f, 0f, Screen.width / 4, Screen.height / 10);
		this.fb = GameObject.Find("facebook").guiTexture;
		this.fb.pixelInset = new Rect(0f, 0f, Screen.width / 5, Screen.height / 8);
		this.lvlcombox = GameObject.Find("innerbox").guiTexture;
		this.lvlcombox.pixelInset = new Rect(0f, 0f, Screen.width / 1.35f, Screen.height / 1.1f);
		this.lvltext = GameObject.Find("leveltext").guiTexture;
		this.lvltext.pixelInset = new Rect(0f, 0f, Screen.width / 2.9f, Screen.height / 5.5f);
		this.lboard = GameObject.Find("lBorad").guiTexture;
		// The leaderboard and achievements heights come from Screen.width, so both buttons keep
		// one shape whatever the screen height.
		this.lboard.pixelInset = new Rect(0f, 0f, Screen.width / 13, Screen.width / 7.5f);
		this.google = GameObject.Find("google").guiTexture;
		this.google.pixelInset = new Rect(0f, 0f, Screen.width / 5, Screen.width / 12);
		this.achiev = GameObject.Find("Achievements").guiTexture;
		this.achiev.pixelInset = new Rect(0f, 0f, Screen.width / 13, Screen.width / 7.5f);
		// The delays form one timeline. Background and title start at once and the header at 0.3
		// s. The three worlds slide in at 0.8, 1.1 and 1.4 s, the locks pop at 1.8 and 2.4 s, and
		// home and mgames arrive at 2.7 and 2.8 s.
		iTween.FadeTo(this.background.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.5,
			"delay",
			0,
			"easetype",
			"easeincubic"
		}));
		iTween.FadeTo(this.lvlcomtext.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.3,
			"delay",
			0.3,
			"easetype",
			"easeOutQuint"
		}));
		iTween.ScaleTo(this.lvlcomtext.gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.4,
			"delay",
			0.3,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.world1.gameObject, iTween.Hash(new object[]
		{
			"x",
			this._world1pos.x,
			"y",
			this._world1pos.y,
			"time",
			0.4,
			"delay",
			0.8,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.world2.gameObject, iTween.Hash(new object[]
		{
			"x",
			this._world2pos.x,
			"y",
			this._world2pos.y,
			"time",
			0.4,
			"delay",
			1.1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.world3.gameObject, iTween.Hash(new object[]
		{
			"x",
			this._world3pos.x,
			"y",
			this._world3pos.y,
			"time",
			0.4,
			"delay",
			1.4,
			"easetype",
			"easeOutQuint"
		}));
		iTween.FadeTo(this.lock2.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.3,
			"delay",
			1.8,
			"easetype",
			"easeOutQuint"
		}));
		iTween.ScaleTo(this.lock2.gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.4,
			"delay",
			1.8,
			"easetype",
			"easeOutQuint"
		}));
		iTween.FadeTo(this.lock3.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.3,
			"delay",
			2.4,
			"easetype",
			"easeOutQuint"
		}));
		iTween.ScaleTo(this.lock3.gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.4,
			"delay",
			2.4,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.home.gameObject, iTween.Hash(new object[]
		{
			"x",
			this._homepos.x,
			"y",
			this._homepos.y,
			"time",
			0.3,
			"delay",
			2.7,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.mgames.gameObject, iTween.Hash(new object[]
		{
			"x",
			this._mgamespos.x,
			"y",
			this._mgamespos.y,
			"time",
			0.3,
			"delay",
			2.8,
			"easetype",
			"easeOutQuint"
		}));
		// When MoveTo is given only "y", it tweens the vertical position and leaves x where the
		// scene placed it.
		iTween.MoveTo(this.lvlcombox.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._lvlconboxpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.FadeTo(this.title.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1,
			"delay",
			0.2,
			"easetype",
			"easeincubic"
		}));
		iTween.ScaleTo(this.title.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.1,
			"y",
			0.1,
			"time",
			1,
			"delay",
			0,
			"easetype",
			"easeOutElastic"
		}));
		iTween.MoveTo(this.title.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._titlePos.y,
			"time",
			1,
			"delay",
			0,
			"easetype",
			"easeOutElastic"
		}));
		iTween.MoveTo(this.fb.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._fbpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.lvltext.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._lvltxtpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.lboard.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._lboardpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.google.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._googlepos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.achiev.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._achpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		iTween.MoveTo(this.brsh.gameObject, iTween.Hash(new object[]
		{
			"y",
			this._brshpos.y,
			"time",
			0.5,
			"delay",
			1,
			"easetype",
			"easeOutQuint"
		}));
		// This runs after the lock tweens are queued, so a lock for an already opened world is
		// deactivated before the first frame is drawn.
		this.checkLocks();
	}

	private void Update()
	{
		// Only the frame of a left-button press triggers hit-testing; holding or releasing the
		// button does nothing.
		if (Input.GetMouseButtonDown(0))
		{
			this.MovementControl(Input.mousePosition);
		}
	}

	/// <summary>
	/// This is the aspect ratio of the original inset. A zero height gives infinity rather than an
	/// exception, because this is float division.
	/// </summary>
	private void xfun(float buttonwidth, float buttonheight)
	{
		this.xval = buttonwidth / buttonheight;
	}

	/// <summary>
	/// With pageres 1280 and minscreen 480, this is the width rescaled to a 480-pixel reference.
	/// </summary>
	private void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		this.xdashval = buttonwidth * minscreen / pageres;
	}

	private void ydashfun(float minscreen, float xdashval)
	{
		// minscreen cancels out, so ydashval equals pageres / buttonwidth, that is 1280 / width.
		this.ydashval = minscreen / xdashval;
	}

	private void zfun()
	{
		// This equals 1280 / buttonheight, so Screen.width / zval scales the height by the same
		// factor as Screen.width / ydashval scales the width.
		this.zval = this.xval * this.ydashval;
	}

	/// <summary>
	/// The calls must stay in this order because each step reads the field the previous one wrote.
	/// A zero width leaves ydashval infinite and zval NaN.
	/// </summary>
	private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		this.xfun(buttonwidth, buttonheight);
		this.xdashfun(buttonwidth, pageres, minscreen);
		this.ydashfun(minscreen, this.xdashval);
		this.zfun();
	}

	private void OnGUI()
	{
	}

	/// <summary>
	/// The Vector3 mouse position is converted to Vector2, dropping z; GetScreenRect and
	/// mousePosition both use pixel coordinates from the bottom-left. The tests are separate ifs
	/// rather than else-if, so a point inside two overlapping rects requests both loads.
	/// </summary>
	private void MovementControl(Vector2 position)
	{
		if (this.home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
		if (this.world1.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("LevelSelect");
		}
		if (this.world2.GetScreenRect().Contains(position))
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh profile keeps world2
			// closed, and a tap on a closed world does nothing. The threshold of 6 must match the
			// one in checkLocks.
			if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
			{
				Application.LoadLevel("world2");
			}
		}
		if (this.world3.GetScreenRect().Contains(position))
		{
			// This applies the same rule with a threshold of 11, matching checkLocks.
			if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 11)
			{
				Application.LoadLevel("world3");
			}
		}
		if (this.mgames.GetScreenRect().Contains(position))
		{
			if (!this.mgamesclicked)
			{
			}
		}
	}

	/// <summary>
	/// Hides a lock icon once the saved unlock count reaches the threshold its world needs in
	/// MovementControl. The activeInHierarchy check skips objects that are already inactive.
	/// </summary>
	private void checkLocks()
	{
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
		{
			if (this.lock2.gameObject.activeInHierarchy)
			{
				this.lock2.gameObject.SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 11)
		{
			if (this.lock3.gameObject.activeInHierarchy)
			{
				this.lock3.gameObject.SetActive(false);
			}
		}
	}
}
