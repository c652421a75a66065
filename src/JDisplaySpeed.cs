/*
 * Points the speed needle at CurrentSpeed × 1.2° and turns odometer wheels like a mechanical
 * counter.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {

	public JCar car;
	public Transform[] dials;
	public float factor = 1.2f;
	
	void Start () {
		
	}
	
	void Update () {
		transform.localRotation = Quaternion.Euler(0,car.CurrentSpeed*factor, 0);
		int dist = (int) car.TotalDistance;
		// A negative distance is wrapped by adding 100,000,000.
		if (dist<0) dist += 100000000;
		int partial = dist%100;
		dist /=100;
		for(int i=0;i<dials.Length;i++)
		{
			int digit = dist%10;
			float angle =(digit+partial*0.01f)*36;
			// The hundredths roll a wheel only while every lower wheel shows 9: 12399 turns wheel
			// 0 to 3.99×36° but wheel 1 to exactly 72°.
			if (digit<9) partial = 0;
			dist /=10;
			dials[i].localRotation = Quaternion.Euler(-angle,0,0);
		}
	}
}
