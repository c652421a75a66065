/*
 * Implements a touch steering wheel: Update turns one finger's drag around the wheel centre into a
 * signed angle, clamped to ±400 degrees, that springs back to zero after release, and OnGUI draws
 * the wheel texture rotated by it. The angle is static, so it can be read through the class as
 * well as GetAngle.
 */
using UnityEngine;

public class steerworking : MonoBehaviour {
	
	public Texture2D wheelTexture;
	
	private float maximumAngle = 400.0f;
	public float wheelSize = 128.0f;
	public Vector2 deltaPivot = Vector2.zero;
	public static float wheelAngle = 0.0f;
	
	private bool wheelBeingHeld = false;
	private float wheelFreeSpeed = 220.0f;
	private int touchId = -1;
	
	private Rect wheelPosition;
	private Vector2 wheelCenter = new Vector2();
	float wheelTempAngle = 0.0f;
	Vector2 touchPosition = new Vector2();
	
	void Start () {
		
		wheelBeingHeld = false;
		
		// The rect uses GUI coordinates with y pointing down, so the centre's y is flipped to
		// match touch coordinates; on a 1920x1080 screen the centre is about (314, 231).
		wheelPosition = new Rect(Screen.width/19, Screen.height/1.7f, Screen.width/4.5f, Screen.width/4.5f);
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0.0f;
	}
	
	public float GetAngle() {
		return wheelAngle;
	}
	
	void Update () {
		
		Input.multiTouchEnabled = true;
		
		if (wheelBeingHeld) {
			
			foreach (Touch touch in Input.touches) {
				if (touch.fingerId == touchId) {
					touchPosition = touch.position;
					
					if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled)) {
						wheelBeingHeld = false;
					}
				}
			}
			
			// Vector2.Angle is unsigned (0 to 180 from straight up), so the finger's side of the
			// centre picks the sign below.
			float angle = Vector2.Angle(new Vector2(0.0f, 1.0f), touchPosition - wheelCenter);
			
			// Within 20 pixels of the centre the angle jumps wildly, so those frames add nothing.
			if (Vector2.Distance(touchPosition, wheelCenter) > 20.0f) {
				if (touchPosition.x > wheelCenter.x) {
					wheelAngle -= (angle - wheelTempAngle);
				} else {
					wheelAngle += (angle - wheelTempAngle);
				}
			}
			
			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			} else if (wheelAngle < -maximumAngle) { 
				wheelAngle = -maximumAngle;
			}
			
			wheelTempAngle = angle;
			
		} else {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began)
				{
					// Touch y counts from the bottom, so it is flipped before testing against the
					// GUI rect.
					if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))) {
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(new Vector2(0.0f, 1.0f), touch.position - wheelCenter);
						touchId = touch.fingerId;
					}
				}
			}
			
			if (!Mathf.Approximately(0.0f, wheelAngle)) {
				// At 220 degrees per second and 60 fps the step is about 3.7, so an angle of 2
				// snaps straight to zero instead of overshooting.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle)) {
					wheelAngle = 0.0f;
				} else if (wheelAngle > 0.0f) {
					wheelAngle -= deltaAngle;
				} else {
					wheelAngle += deltaAngle;
				}
			}
		}	   
	}
	
	// Rotating Image
	void OnGUI () {
		
	if (multitouch.controls.activeInHierarchy)
	{		
			Matrix4x4 matrix = GUI.matrix;
			// Negated so dragging left of centre, which raises wheelAngle, turns the texture
			// counterclockwise; the saved matrix is restored afterwards so later GUI is not
			// rotated.
			GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
			GUI.DrawTexture(wheelPosition, wheelTexture);
			GUI.matrix = matrix;
		}
	
	}
}
