/*
 * Holds prefab and collider references and counts contacts when a collision begins.
 */
using UnityEngine;

public class JCollide : MonoBehaviour {

	public GameObject prefab;
	public Collider handleMe;
	
	void OnCollisionEnter(Collision c) {
		int len = c.contacts.Length;
	}
}
