/*
 * Drives a car through its WheelColliders. HandleMotor turns the front wheels by steer (-1..1) and
 * gives the wheels that wheelDrive covers motor torque from accel in the current gear's direction:
 * gear 0 is reverse, 1 and up are forward. MotorRPM follows the driven wheels' rpm through the
 * gear's ratio; CurrentSpeed is km/h from the rigidbody's velocity, and TotalDistance adds up the
 * distance driven at each physics step.
 */
using UnityEngine;

public class JCar : MonoBehaviour {

	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	public float maxTorque = 100f;
	public float maxSteerAngle = 30f;
	/// <summary>Ratio of each gear; the reverse gear's is negative.</summary>
	public float[] gearRatios = { -3.5f, 3.5f, 2.2f, 1.5f, 1.1f };

	int currentGear = 1;
	float steer;
	float accel;
	float totalDistance;

	public int CurrentGear { get { return currentGear; } }
	public float Steer { get { return steer; } }
	public float Accel { get { return accel; } }
	public bool MotorRunning { get { return enabled && !rigidbody.isKinematic; } }
	public float CurrentSpeed { get { return rigidbody.velocity.magnitude * 3.6f; } }
	public float TotalDistance { get { return totalDistance; } }

	public float MotorRPM {
		get {
			float rpm = 0;
			int driven = 0;
			foreach (WheelData wh in wheels) {
				if (IsDriven(wh)) {
					rpm += Mathf.Abs(wh.col.rpm);
					driven++;
				}
			}
			return driven == 0 ? 0 : rpm / driven * Mathf.Abs(gearRatios[currentGear]);
		}
	}

	bool IsDriven(WheelData wh) {
		return ((int)wheelDrive & (int)wh.end) != 0;
	}

	public void ShiftUp() {
		if (currentGear < gearRatios.Length - 1) currentGear++;
	}

	public void ShiftDown() {
		if (currentGear > 0) currentGear--;
	}

	public void HandleMotor(float steer, float accel) {
		this.steer = steer;
		this.accel = accel;
		foreach (WheelData wh in wheels) {
			if (wh.end == JWheelType.Front) wh.col.steerAngle = steer * maxSteerAngle;
			wh.col.motorTorque = IsDriven(wh) ? accel * gearRatios[currentGear] * maxTorque : 0;
		}
		totalDistance += rigidbody.velocity.magnitude * Time.fixedDeltaTime;
	}
}
