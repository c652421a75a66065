/*
 * A spinning money pickup that is collected once. Touching it disables it and adds 100 to
 * JControlledCar.totalScoreNsr.
 */
using UnityEngine;

public class MoneyScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 0.8 degrees per frame, so the spin speed follows the frame rate.
		transform.Rotate(new Vector3(0.8F,0,0));
		
	}
	
	void OnTriggerEnter(Collider col){
		print("money hitting............."+col.gameObject.name);
		// Counts only an object named "COLLIDER" entering an active "moneyBundle"; deactivating it
		// first stops a second trigger from counting again.
		if (col.gameObject.name == "COLLIDER"&& gameObject.name == "moneyBundle"&& gameObject.activeInHierarchy){
			print("money hitting//////////////");
			gameObject.SetActive(false);
			
			JControlledCar.totalScoreNsr += 100;
			
		}
	}
}
