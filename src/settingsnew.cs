/*
 * Plays an intro animation for a settings screen: when the object starts, five assigned objects
 * slide into place one after another through iTween, and each left mouse press passes the pointer
 * position to MovementControl.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour 
{

	public GameObject Home;
	public GameObject Sound;
	public GameObject MoreGames;
	public GameObject IntegerTitle;
	public GameObject Setting_Title;
	
	
	// Use this for initialization
	void Start () 
	{
		SettingsGo();
	}
	
	void fbShareSuccess()
	{
		Debug.Log("Shared Successfully");
	}
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{			
			MovementControl(Input.mousePosition);
		}
	}
	
	void SettingsGo()
	{		
		// Each move lasts 0.6 seconds with spring easing in local space; the delays stagger them,
		// so IntegerTitle moves first, Setting_Title one second later, and the three buttons
		// together after two seconds.
		iTween.MoveTo(IntegerTitle.gameObject,iTween.Hash("z", -1.153331f,"time",0.6,"islocal", true,"delay", 0, "easetype",iTween.EaseType.spring));
		iTween.MoveTo(Setting_Title.gameObject,iTween.Hash("y", 3.934602f,"time",0.6,"islocal", true,"delay", 1, "easetype",iTween.EaseType.spring));
		iTween.MoveTo(Home.gameObject,iTween.Hash("y", -1.28789f,"time",0.6,"islocal", true,"delay", 2, "easetype",iTween.EaseType.spring));
		iTween.MoveTo(Sound.gameObject,iTween.Hash("y", -1.28789f,"time",0.6,"islocal", true,"delay", 2, "easetype",iTween.EaseType.spring));
		iTween.MoveTo(MoreGames.gameObject,iTween.Hash("y", -1.28789f,"time",0.6,"islocal", true,"delay", 2, "easetype",iTween.EaseType.spring));
	}
	
	void MovementControl(Vector2 position){
	}
}
