/*
 * Records its car at every physics step as a JCarPoint; a point's stamp is its index.
 */
using System.Collections.Generic;
using UnityEngine;

public class JRecordRoute : MonoBehaviour {
	public JCar car;
	List<JCarPoint> history = new List<JCarPoint>();

	void FixedUpdate () {
		JCarPoint p = new JCarPoint();
		p.pos = car.transform.localPosition;
		p.rot = car.transform.localRotation;
		p.vel = car.rigidbody.velocity;
		p.accel = car.Accel;
		p.steer = car.Steer;
		p.gear = car.CurrentGear;
		history.Add(p);
	}

	/// <summary>The stamp the next point will get.</summary>
	public int GetPos() {
		return history.Count;
	}

	public bool IsValid(int stamp) {
		return stamp >= 0 && stamp < history.Count;
	}

	public JCarPoint GetHistory(int stamp) {
		return history[stamp];
	}
}
