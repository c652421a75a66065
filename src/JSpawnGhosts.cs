/*
 * Turns recorded spans into ghost cars.
 */
using UnityEngine;

public class JSpawnGhosts : MonoBehaviour {

	public JGhostCar original;
	public JRecordRoute record;
	int lastSaved=-1;

	void Spawn(int startStamp, int endStamp) {
		JGhostCar clone = (JGhostCar)Instantiate (original);
		clone.Activate (startStamp, endStamp);
	}
	
	/// <summary>
	/// The first call only marks a position; each later call replays the span since the previous
	/// call.
	/// </summary>
	public void DoSpawn() {
		int pos = record.GetPos ();
		if (lastSaved>=0) {
			Spawn(lastSaved,pos);
		}
		lastSaved = pos;
	}
	
}
