/*
 * Snapshot of one car state: pose, velocity and driving inputs.
 */
using UnityEngine;

public struct JCarPoint {
    public Vector3 pos;
    public Quaternion rot;
    public Vector3 vel;		// speed
	
    public float accel;
    public float steer;
    public int gear;
}
