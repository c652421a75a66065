/*
 * Turns the rev needle about Y toward MotorRPM × 0.0372°, e.g. 2700 RPM ≈ 100°, and toward 0 while
 * the motor is off.
 */
using UnityEngine;

public class JDisplayRPM : MonoBehaviour {

	public JCar car;
	float reading;
	public float factor = 0.0372f;
	
	void Start () {
	
	}
	
	void Update () {
		reading =0.8f * reading + 0.2f * (car.MotorRunning?car.MotorRPM*factor:0);
		transform.localRotation = Quaternion.Euler(0, reading, 0);
	}
}
