/*
 * When hit faster than impactFactor, the prop is raised by yOffset, made non-kinematic and pushed
 * at the raised contact point and upward. The component then removes itself, so this happens only
 * once.
 */
using UnityEngine;

public class JCollateralDamage : MonoBehaviour {
	public float forceFactor = 20;
	public float yOffset = 0.5f;
	public float impactFactor = 5;
	
	void OnCollisionEnter(Collision col){
		float mag = col.relativeVelocity.magnitude;
		if(mag > impactFactor){
			Vector3 vec = this.transform.position;
			vec.y += yOffset;
			
			Vector3 point = col.contacts[0].point;
			point.y += yOffset;
			this.transform.position = vec;
		    this.rigidbody.isKinematic=false;
			
			// Apply force to object.
			rigidbody.AddForceAtPosition(col.relativeVelocity * forceFactor, point);
			
			// Apply force upwards.
			rigidbody.AddForce(Vector3.up * col.relativeVelocity.magnitude);
			Destroy(this);
		}
	}
}
