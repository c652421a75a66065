/*
 * The main menu's controller: Menu_Tween_Go sends the main buttons away and Sett_Tween_Come brings
 * the settings buttons in, with iTween. At start it asks the ads manager for the menu's ad.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	public static menu instance;

	public GameObject Play_Btn, Setting_Btn, Moregames_Btn, Store_Btn;
	public GameObject Home_Btn, Sound_Btn, MG_Btn_Sett;

	void Awake() {
		instance = this;
	}

	void Start() {
		if (PromiseAdsManager.Instance) {
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		}
	}

	public void Menu_Tween_Go() {
		iTween.MoveTo(Play_Btn, iTween.Hash("y", -10f, "time", 0.6, "islocal", true, "delay", 0, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(Setting_Btn, iTween.Hash("y", -10f, "time", 0.6, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(Moregames_Btn, iTween.Hash("y", -10f, "time", 0.6, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(Store_Btn, iTween.Hash("y", -10f, "time", 0.6, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.spring));
	}

	public void Sett_Tween_Come() {
		iTween.MoveTo(Home_Btn, iTween.Hash("y", -1.28789f, "time", 0.6, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(Sound_Btn, iTween.Hash("y", -1.28789f, "time", 0.6, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(MG_Btn_Sett, iTween.Hash("y", -1.28789f, "time", 0.6, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.spring));
	}
}
