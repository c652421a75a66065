/*
 * Lets the player drag an object with the mouse along a plane at its depth from the camera, and
 * sets the shared static ishit to true on touching the truck or base and false on touching the
 * platform.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
	
	private Vector3 point;
	private Vector3 offsetval;
	private GameObject obj;
	public static bool ishit=true;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnMouseDown ()
	{
		point = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		offsetval = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z));
	}
	
	void OnMouseDrag ()
	{
		// Reusing the depth captured at mouse down keeps the object at the same distance from the
		// camera.
		Vector3 pos_move = new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z);
		Vector3 currentPos=Camera.main.ScreenToWorldPoint (pos_move);
		gameObject.transform.position = currentPos + offsetval;
		
	}
	void OnCollisionEnter(Collision col1){
		if(col1.gameObject.name=="truck" || col1.gameObject.name=="base")
			ishit=true;
		else if(col1.gameObject.name=="platform")
			ishit=false;
		
	}
	
}
