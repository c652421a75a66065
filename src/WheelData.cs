/*
 * One wheel of a JCar: its collider and the end of the car it sits at (Front or Back).
 */
using UnityEngine;

[System.Serializable]
public class WheelData {
	public WheelCollider col;
	public JWheelType end = JWheelType.Front;
}
