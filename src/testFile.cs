using UnityEngine;

public class testFile : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		print ("this is robin test");
	
	}
}
