using UnityEngine;

public class tyrerotate : MonoBehaviour {
	GameObject[] tyre;

	void Start () {
		tyre = GameObject.FindGameObjectsWithTag ("tyre");
	}
	void Update () {
		foreach(GameObject toy in tyre){
			if (wpobstacle.tyrestop) {
				toy.transform.Rotate(0,0,150*Time.deltaTime);
			} else {
				toy.transform.Rotate(0,0,0);
			}
		}
	
	}
}
