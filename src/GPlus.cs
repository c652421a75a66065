/*
 * Wraps a native Android +1 button pointing at the game's store page. Create builds it, parks it
 * and hides it. Show and Hide record the wanted visibility in a static flag, so after a resume it
 * is refreshed only while it should be visible.
 */
using UnityEngine;

public class GPlus : MonoBehaviour {
	AN_PlusButton PlusButton;
	static GPlus _instance;
	string PlusUrl = "https://market.android.com/details?id="; 
	static bool isHidden = true;
	
	/// <summary>
	/// Looks up the scene's GPlus the first time, then returns the cached reference.
	/// </summary>
	public static GPlus Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<GPlus>();
			}
			return _instance;
		}
	}
	
	
	/// <summary>
	/// The button starts hidden, so a caller must call Show after Create.
	/// </summary>
	public void Create() {
		PlusUrl += AdIDs.GamePackageName;
		Debug.LogWarning("Gplus URL :: "+PlusUrl);
		PlusButton = new AN_PlusButton(PlusUrl, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_BUBBLE);
		PlusButton.SetGravity(TextAnchor.MiddleRight);
		SetPosition(0, 0);
		Hide();
	}
	
	/// <summary>
	/// Records the state even before Create, because the button-null check skips only the native
	/// call.
	/// </summary>
	public void Hide() {
		isHidden = true;
		if (PlusButton != null) {
			PlusButton.Hide();
		}
	}
	
	
	public void Show() {
		isHidden = false;
		if (PlusButton != null) {
			PlusButton.Show();
		}
	}
	
	/// <summary>
	/// Runs on pause and on resume; only a resume with a visible button refreshes it.
	/// </summary>
	void OnApplicationPause(bool IsPaused) {
		if (!IsPaused && PlusButton != null && !isHidden) {
			PlusButton.Refresh();
			Debug.Log("+1 buttons refreshed");
		}
	}
	
	
	public void SetPosition(int x, int y) {
		if (PlusButton != null) {
			PlusButton.SetPosition(x, y);
		}
		
	}
}
