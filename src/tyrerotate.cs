/*
 * Spins each object tagged tyre, found once in Start, about its local z axis at 150 degrees per
 * second while wpobstacle.tyrestop is set.
 */
using UnityEngine;

public class tyrerotate : MonoBehaviour {
	GameObject[] tyres;

	void Start () {
		tyres = GameObject.FindGameObjectsWithTag ("tyre");
	}
	void Update () {
		foreach(GameObject tyre in tyres){
			if (wpobstacle.tyrestop) {
				tyre.transform.Rotate(0,0,150*Time.deltaTime);
			} else {
				tyre.transform.Rotate(0,0,0);
			}
		}
	
	}
}
