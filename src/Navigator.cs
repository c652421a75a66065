/*
 * Turns this object each frame to face Target on the horizontal plane and shows DistanceValue,
 * the distance from the driven truck to Target, as whole yards. Nothing runs until one second
 * after Start, and a target at the world origin counts as no destination.
 */
using UnityEngine;

public class Navigator : MonoBehaviour {
	public GameObject Target;	//target
	public GUIText Dist;	//distance text
	public float DistanceValue;	//distance
	
	//mycar
	GameObject Mycar;
	public int Distance;
	
	public bool Is_TempDist;
	public int StartCount;
	int MoneyReducingTime;
	public bool Is_Temp;
	// Use this for initialization
	void Start () {
		Is_TempDist=false;
		Is_Temp=false;
		Mycar=GameObject.Find(selectedBikeData.selectedbike ?? "truck1");
		Invoke("TempTrue",1.0f);
	}
	//True
	void TempTrue()
	{
		Is_Temp=true;
	}
	
	// Update is called once per frame
	void Update () {
		//if there is destination
		if(Is_Temp&&Target.gameObject.transform.position!=Vector3.zero){
			//Dir
       		gameObject.transform.LookAt(new Vector3(Target.transform.position.x, gameObject.transform.position.y, Target.transform.position.z));
			//Dist
			DistanceValue=Vector3.Distance(Mycar.transform.position,Target.transform.position);
			Dist.text=""+(int)DistanceValue+" Yards";
			// Is_TempDist is a one-shot request: the current distance is copied into Distance
			// once, then the flag clears.
			if(Is_TempDist)
			{
				Distance=(int)DistanceValue;
				Is_TempDist=false;								
			}
		}
	}
}
