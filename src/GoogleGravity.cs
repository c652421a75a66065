/*
 * Named integer gravity constants for other code to pass around.
 */
using UnityEngine;


// Gravity.

public class GoogleGravity : MonoBehaviour {
	public const int BOTTOM = 80;
	public const int CENTER = 17;
	public const int RIGHT = 5;
	public const int LEFT = 3;
	public const int TOP = 48;
}
