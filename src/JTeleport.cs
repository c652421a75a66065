/*
 * Moves whatever enters to dest's horizontal position, keeping its height plus 0.1; the collider
 * needs an attached rigidbody.
 */
using UnityEngine;

public class JTeleport : MonoBehaviour {

	public Transform dest;
	void OnTriggerEnter (Collider colInfo) {
		Vector3 p = dest.position;
		p.y = colInfo.attachedRigidbody.transform.position.y + 0.1f;
		colInfo.attachedRigidbody.transform.position = p;
	}
}
