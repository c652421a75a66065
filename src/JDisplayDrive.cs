/*
 * Turns a drive-mode dial about X toward 0° for Front, 51° for All and 102° for Back with the
 * default factor.
 */
using UnityEngine;

public class JDisplayDrive : MonoBehaviour {

	public JCar car;
	float reading;
	public float factor = 51.0f;
	
	void Start () {
	
	}
	
	
	void Update () {
		int num = 0;
		switch (car.wheelDrive) {
		case JWheelType.Front:
			num = 0; break;
		case JWheelType.Back:
			num = 2; break;
		case JWheelType.All:
			num = 1; break;
		}
		// Each frame moves 20% of the remaining way, so the dial eases rather than snaps.
		reading =(0.8f * reading) +( 0.2f * num * factor);
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
