/*
 * Pause overlay that, on Start, finds its GUITextures by object name and sizes each pixelInset as
 * a fraction of the current screen, then in Update hit-tests each left click against them. Retry
 * reloads the current scene and home loads "Menu"; both restore time scale and set listener volume
 * from mute.mute1. Close and more games unpause in place: they restore time scale, reactivate the
 * car's timer and controls, clear JControlledCar.gamepause and hide this object. The checks are
 * separate ifs, so every button whose rect holds the click fires, in the order retry, close, more
 * games, home.
 */
using System;
using UnityEngine;

public class pausescreen : MonoBehaviour
{
	private GUITexture menuBg;

	private GUITexture Black;

	private GUITexture resetBtn;

	private GUITexture homeBtn;

	private GUITexture mGamesBtn;

	private GUITexture closeBtn;

	private GUITexture pauseText;

	private Vector3 resetBtnpos = new Vector3(190f, 130f);

	private float xval;

	private float xdashval;

	private float ydashval;

	private float zval;

	public string levelName;

	private bool mgamesclicked;

	public Color selectedOverColor;

	private void Start()
	{
		// Overwrites any value set on the public field, so retry always reloads the scene that is
		// loaded when the overlay starts.
		this.levelName = Application.loadedLevelName;
		this.pauseText = GameObject.Find("pauseText").guiTexture;
		this.buttoncalculations(this.pauseText.gameObject.guiTexture.pixelInset.width, this.pauseText.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		// The inset scales with the screen: on 1280x720 this gives x 246.2, y 360, width 320,
		// height 80.
		this.pauseText.pixelInset = new Rect(Screen.width / 5.2f, Screen.height / 2f, Screen.width / 4f, Screen.height / 9f);
		this.resetBtn = GameObject.Find("retry").guiTexture;
		this.buttoncalculations(this.resetBtn.gameObject.guiTexture.pixelInset.width, this.resetBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.resetBtn.pixelInset = new Rect(Screen.width / 3f, Screen.height / 4f, Screen.width / 9f, Screen.height / 12f);
		this.homeBtn = GameObject.Find("home").guiTexture;
		this.buttoncalculations(this.homeBtn.gameObject.guiTexture.pixelInset.width, this.homeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.homeBtn.pixelInset = new Rect(Screen.width / 7.5f, Screen.height / 4f, Screen.width / 9f, Screen.height / 12f);
		this.mGamesBtn = GameObject.Find("mgames").guiTexture;
		this.buttoncalculations(this.mGamesBtn.gameObject.guiTexture.pixelInset.width, this.mGamesBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.mGamesBtn.pixelInset = new Rect(Screen.width / 5f, Screen.height / 12f, Screen.width / 5f, Screen.height / 12f);
		this.closeBtn = GameObject.Find("close").guiTexture;
		this.buttoncalculations(this.closeBtn.gameObject.guiTexture.pixelInset.width, this.closeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		this.closeBtn.pixelInset = new Rect(Screen.width / 1.9f, Screen.height / 2.9f, Screen.width / 24f, Screen.height / 16f);
		this.Black = GameObject.Find("Black").guiTexture;
		this.buttoncalculations(this.Black.gameObject.guiTexture.pixelInset.width, this.closeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		// Negative divisors put the origin off screen and double the size: on 1280x720 this gives
		// x -853.3, y -360, width 2560, height 1440, which covers the whole screen.
		this.Black.pixelInset = new Rect(Screen.width / -1.5f, Screen.height / -2f, Screen.width / 0.5f, Screen.height / 0.5f);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.MovementControl(Input.mousePosition);
		}
	}

	private void xfun(float buttonwidth, float buttonheight)
	{
		this.xval = buttonwidth / buttonheight;
	}

	private void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		this.xdashval = buttonwidth * minscreen / pageres;
	}

	private void ydashfun(float minscreen, float xdashval)
	{
		this.ydashval = minscreen / xdashval;
	}

	private void zfun()
	{
		this.zval = this.xval * this.ydashval;
	}

	/// <summary>
	/// The order matters, since ydashfun reads the xdashval just stored and zfun reads both earlier
	/// results. The chain reduces to zval = pageres / buttonheight: width 200, height 100, 1280 and
	/// 480 give xval 2, xdashval 75, ydashval 6.4, zval 12.8.
	/// </summary>
	private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		this.xfun(buttonwidth, buttonheight);
		this.xdashfun(buttonwidth, pageres, minscreen);
		this.ydashfun(minscreen, this.xdashval);
		this.zfun();
	}

	private void MovementControl(Vector2 position)
	{
		if (this.resetBtn.GetScreenRect().Contains(position))
		{
			JControlledCar.started = false;
			// Application.LoadLevel finishes at the end of the frame, so the time scale and volume
			// lines below still run first.
			Application.LoadLevel(this.levelName);
			Time.timeScale = 1f;
			if (!mute.mute1)
			{
				AudioListener.volume = 1f;
			}
			else
			{
				AudioListener.volume = 0f;
			}
		}
		if (this.closeBtn.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1f;
			// Uses Unity's object-to-bool test, so a destroyed timer object is skipped instead of
			// reactivated.
			if (JControlledCar.timerBgg.gameObject)
			{
				JControlledCar.timerBgg.gameObject.SetActive(true);
			}
			JControlledCar.Controls.SetActive(true);
			JControlledCar.gamepause = false;
			base.gameObject.SetActive(false);
			if (!mute.mute1)
			{
				AudioListener.volume = 1f;
			}
			else
			{
				AudioListener.volume = 0f;
			}
		}
		if (this.mGamesBtn.GetScreenRect().Contains(position) && !this.mgamesclicked)
		{
			Time.timeScale = 1f;
			if (JControlledCar.timerBgg.gameObject)
			{
				JControlledCar.timerBgg.gameObject.SetActive(true);
			}
			JControlledCar.Controls.SetActive(true);
			JControlledCar.gamepause = false;
			base.gameObject.SetActive(false);
			// The overlay is already hidden and play resumed, so without an ad manager this button
			// only unpauses.
			if (PromiseAdsManager.Instance)
			{
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
		}
		if (this.homeBtn.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1f;
			Application.LoadLevel("Menu");
			if (!mute.mute1)
			{
				AudioListener.volume = 1f;
			}
			else
			{
				AudioListener.volume = 0f;
			}
		}
	}
}
