/*
 * Turns a gear dial about X toward CurrentGear × -36°, moving 20% closer each frame.
 */
using UnityEngine;

public class JDisplayGear : MonoBehaviour {

	public JCar car;
	float reading;
	public float factor = -36;
	
	void Start () {
	
	}
	
	
	void Update () {
		reading =(0.8f * reading) +( 0.2f * car.CurrentGear * factor);
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
