/*
 * Points an arrow at the finish target, measured horizontally from the car.
 */
using UnityEngine;

public class JShowDirection : MonoBehaviour {

	public JFinish finish;
	public JCar car;

	void Update () {
		Vector3 dir = finish.Target () - car.transform.position;
		dir.y = 0;
		// Under about 0.32 units away the direction is too short to give LookRotation a stable
		// heading.
		if (dir.sqrMagnitude < 0.1) return;
		transform.rotation = Quaternion.LookRotation (dir) * Quaternion.Inverse (car.transform.rotation);
	}
}
