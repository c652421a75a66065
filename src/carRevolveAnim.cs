/*
 * Rotates the object every frame by y and z degrees, so its speed depends on the frame rate.
 */
using UnityEngine;

public class carRevolveAnim : MonoBehaviour {
	
	public float z;
	public float y;
	void Update()
	{
		transform.Rotate(new Vector3(0,y,z));
	}
}
