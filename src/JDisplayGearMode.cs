/*
 * Tilts an indicator toward 0° for automatic and 35° for manual, easing 20% per frame.
 */
using UnityEngine;

public class JDisplayGearMode : MonoBehaviour {

	public JControlledCar car;
	float reading;
	public float factor=35;
	
	void Start () {
	
	}
	
	
	void Update () {
		reading =(0.8f * reading) +( 0.2f * (car.automatic?0:1) * factor);
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
