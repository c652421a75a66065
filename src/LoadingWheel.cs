/*
 * Turns the object around its Z axis at 50 degrees per second, whatever the frame rate.
 */
using UnityEngine;

public class LoadingWheel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(new   Vector3(0,0,-50)* Time.deltaTime);
		
	}
}
