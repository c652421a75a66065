/*
 * A trigger on the road that lets traffic cars move on: when the player's truck enters it, it
 * raises its flag, the static named by flagName (startnow1..6 for straightMovingCars1..6,
 * startcar1..6 for straightMovingCars_1.._6). A level starts with every flag down.
 */
using System.Reflection;
using UnityEngine;

public class moveCarNow : MonoBehaviour {
	public static bool startnow1, startnow2, startnow3, startnow4, startnow5, startnow6;
	public static bool startcar1, startcar2, startcar3, startcar4, startcar5, startcar6;
	public string flagName = "startnow2";

	void Awake() {
		foreach (FieldInfo flag in typeof(moveCarNow).GetFields(BindingFlags.Public | BindingFlags.Static)) {
			flag.SetValue(null, false);
		}
	}

	void OnTriggerEnter(Collider col) {
		if (col.attachedRigidbody != null && col.attachedRigidbody.GetComponent<JControlledCar>() != null) {
			typeof(moveCarNow).GetField(flagName).SetValue(null, true);
		}
	}
}
