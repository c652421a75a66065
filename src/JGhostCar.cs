/*
 * Replays a JRecordRoute between two stamps: Activate places the car at the first recorded point
 * or destroys it if that stamp is invalid. Each FixedUpdate consumes one point, copies its pose
 * and velocity, follows its gear and drives HandleMotor with its inputs, then destroys itself past
 * endPos.
 */
using UnityEngine;

public class JGhostCar : JCar {

	public JRecordRoute playback;
	public int playbackPos;
	public int endPos;
	
	public void Activate(int startStamp, int endStamp) {
		playbackPos = startStamp;
		endPos = endStamp;	
		if (playback.IsValid (playbackPos)) {
			JCarPoint jcs = playback.GetHistory(playbackPos);
			transform.localPosition = jcs.pos;
			transform.localRotation = jcs.rot;
			
			gameObject.SetActiveRecursively (true);
		} else {
			Destroy (gameObject);
		}
	}

	void FixedUpdate () {
		if (playback==null) return;
		float steer = 0;
		float accel = 0;
		int gear = CurrentGear;
		if (playbackPos > endPos) {
			Destroy (gameObject);
			return;
		}
		JCarPoint jc = playback.GetHistory (playbackPos++);
		steer = jc.steer;
		accel = jc.accel;
		gear = jc.gear;
		transform.localPosition = jc.pos;
		transform.localRotation = jc.rot;
		rigidbody.velocity = jc.vel;
		// One shift per step, so a jump of several gears takes several steps.
		if (gear > CurrentGear) {
			ShiftUp ();
		} else if (gear < CurrentGear) {
			ShiftDown ();
		}
		
		HandleMotor (steer, accel);
	}
}
