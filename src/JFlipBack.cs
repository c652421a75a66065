/*
 * Pressing R stops the car, stands it upright with heading nudged by the horizontal axis, and
 * lifts it one unit.
 */
using UnityEngine;

public class JFlipBack : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Input.GetKeyDown ("r")) {
			rigidbody.velocity = new Vector3(0,0,0);
			Vector3 rot = transform.localRotation.eulerAngles;
			rot.x = 0;
			rot.y = Mathf.Repeat(rot.y +Input.GetAxis("Horizontal")*5, 360);
			rot.z = 0;
			transform.localRotation = Quaternion.Euler(rot);
			transform.localPosition += Vector3.up;
		}
	}
}
