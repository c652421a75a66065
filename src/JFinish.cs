/*
 * Keeps the order of the checkpoints (JPort) for the rigidbody who: a port counts only when it is
 * the next one. After the last port a lap is done, and the ghost spawner spawns the lap's ghost.
 */
using UnityEngine;

public class JFinish : MonoBehaviour {
	public Rigidbody who;
	public JPort[] ports;
	public JSpawnGhosts ghosts;
	public int laps;
	int next;

	public bool PassPort(int nr) {
		if (nr != next) return false;
		next++;
		if (next >= ports.Length) {
			next = 0;
			laps++;
			if (ghosts != null) ghosts.DoSpawn();
		}
		return true;
	}

	/// <summary>Where the next port stands.</summary>
	public Vector3 Target() {
		return ports[next].transform.position;
	}
}
