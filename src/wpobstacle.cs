/*
 * Moves an obstacle along a list of waypoint transforms at a fixed speed, advancing to the next
 * waypoint only once a per-object start condition holds. Every frame it steps toward
 * waypoints[targetwaypoint]. A per-level block decides, from JControlledCar.currentlevel, this
 * object's name and the static moveCarNow flags, whether reaching the current waypoint may advance
 * the index. isstart, set by the wait coroutine, holds the index until the coroutine resumes. At
 * the end of the path the index wraps to zero, and without loop the component disables itself,
 * while the static tyrestop reports whether the object is heading to waypoint 1.
 */
using System.Collections;
using UnityEngine;

public class wpobstacle : MonoBehaviour
{
	/// <summary>
	/// This array must be non-empty with every element assigned, because Update indexes it every
	/// frame, including its last element, and OnDrawGizmos reads each position.
	/// </summary>
	public Transform[] waypoints;

	/// <summary>
	/// This is the distance at which the current waypoint counts as reached. When it exceeds one
	/// step, the object turns early. For example, speed 2 and a 0.02 s frame give 0.04 units per
	/// step, so with radius 1 the index advances about 25 steps before the waypoint itself.
	/// </summary>
	public float waypointRadius = 1f;

	public float speed = 2f;

	/// <summary>
	/// When false, the component disables itself after the last waypoint instead of cycling.
	/// </summary>
	public bool loop;

	private Vector3 currentHeading;

	private Vector3 targetHeading;

	/// <summary>
	/// Index into waypoints of the point being moved toward; the wrap in Update keeps it within 0
	/// to Length-1.
	/// </summary>
	private int targetwaypoint;

	private Transform _transform;

	/// <summary>
	/// Becomes true only when the wait coroutine resumes, so no waypoint is advanced on the first
	/// frame.
	/// </summary>
	private bool isstart;

	/// <summary>
	/// Because this is static, every instance writes the same flag each frame, and the value left
	/// is from whichever instance ran Update last.
	/// </summary>
	public static bool tyrestop;

	private void Start()
	{
		// The coroutine runs to its first yield here, before isstart is cleared below, so clearing
		// it cannot undo the true the coroutine sets later.
		base.StartCoroutine(this.wait());
		this._transform = base.transform;
		this.targetwaypoint = 0;
		// The Start of any instance resets the shared flag for all of them.
		wpobstacle.tyrestop = false;
		this.isstart = false;
	}

	private void Update()
	{
		this._transform = base.transform;
		// Each level lists which object names may advance and which moveCarNow flag releases each
		// one. Level 1 checks names 1 to 4, and levels 2 to 4 check names 1 to 6. For any other
		// level or name the index never advances. && binds tighter than ||, so the unbracketed
		// first term groups like the rest.
		if (JControlledCar.currentlevel == 1)
		{
			if (this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1" || (this.isstart && moveCarNow.startnow2 && base.gameObject.transform.name == "straightMovingCars2") || (this.isstart && moveCarNow.startnow3 && base.gameObject.transform.name == "straightMovingCars3") || (this.isstart && moveCarNow.startnow4 && base.gameObject.transform.name == "straightMovingCars4"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					// Advances on arrival within waypointRadius, at most one waypoint per frame.
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						// The wrap happens before the disable, so this frame's MoveTowards below
						// already heads one step toward waypoint 0.
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							// Disabling stops later Update calls, but the rest of this frame's
							// Update still runs.
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 2)
		{
			if (this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1" || (this.isstart && moveCarNow.startnow2 && base.gameObject.transform.name == "straightMovingCars2") || (this.isstart && moveCarNow.startnow3 && base.gameObject.transform.name == "straightMovingCars3") || (this.isstart && moveCarNow.startnow4 && base.gameObject.transform.name == "straightMovingCars4") || (this.isstart && moveCarNow.startnow5 && base.gameObject.transform.name == "straightMovingCars5") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 3)
		{
			if (this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1" || (this.isstart && moveCarNow.startnow2 && base.gameObject.transform.name == "straightMovingCars2") || (this.isstart && moveCarNow.startnow3 && base.gameObject.transform.name == "straightMovingCars3") || (this.isstart && moveCarNow.startnow4 && base.gameObject.transform.name == "straightMovingCars4") || (this.isstart && moveCarNow.startnow5 && base.gameObject.transform.name == "straightMovingCars5") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 4)
		{
			if (this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1" || (this.isstart && moveCarNow.startnow2 && base.gameObject.transform.name == "straightMovingCars2") || (this.isstart && moveCarNow.startnow3 && base.gameObject.transform.name == "straightMovingCars3") || (this.isstart && moveCarNow.startnow4 && base.gameObject.transform.name == "straightMovingCars4") || (this.isstart && moveCarNow.startnow5 && base.gameObject.transform.name == "straightMovingCars5") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 5)
		{
			// Level 5 also accepts straightMovingCars_1, released by startcar1.
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startnow2 && base.gameObject.transform.name == "straightMovingCars2") || (this.isstart && moveCarNow.startnow3 && base.gameObject.transform.name == "straightMovingCars3") || (this.isstart && moveCarNow.startnow4 && base.gameObject.transform.name == "straightMovingCars4") || (this.isstart && moveCarNow.startnow5 && base.gameObject.transform.name == "straightMovingCars5") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 6)
		{
			// From level 6 on, the names released by startnow2 to startnow5 are no longer
			// accepted; the underscore names under startcar1 to startcar6 take their place.
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startcar2 && base.gameObject.transform.name == "straightMovingCars_2") || (this.isstart && moveCarNow.startcar3 && base.gameObject.transform.name == "straightMovingCars_3") || (this.isstart && moveCarNow.startcar4 && base.gameObject.transform.name == "straightMovingCars_4") || (this.isstart && moveCarNow.startcar5 && base.gameObject.transform.name == "straightMovingCars_5") || (this.isstart && moveCarNow.startcar6 && base.gameObject.transform.name == "straightMovingCars_6") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 7)
		{
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startcar2 && base.gameObject.transform.name == "straightMovingCars_2") || (this.isstart && moveCarNow.startcar3 && base.gameObject.transform.name == "straightMovingCars_3") || (this.isstart && moveCarNow.startcar4 && base.gameObject.transform.name == "straightMovingCars_4") || (this.isstart && moveCarNow.startcar5 && base.gameObject.transform.name == "straightMovingCars_5") || (this.isstart && moveCarNow.startcar6 && base.gameObject.transform.name == "straightMovingCars_6") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 8)
		{
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startcar2 && base.gameObject.transform.name == "straightMovingCars_2") || (this.isstart && moveCarNow.startcar3 && base.gameObject.transform.name == "straightMovingCars_3") || (this.isstart && moveCarNow.startcar4 && base.gameObject.transform.name == "straightMovingCars_4") || (this.isstart && moveCarNow.startcar5 && base.gameObject.transform.name == "straightMovingCars_5") || (this.isstart && moveCarNow.startcar6 && base.gameObject.transform.name == "straightMovingCars_6") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 9)
		{
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startcar2 && base.gameObject.transform.name == "straightMovingCars_2") || (this.isstart && moveCarNow.startcar3 && base.gameObject.transform.name == "straightMovingCars_3") || (this.isstart && moveCarNow.startcar4 && base.gameObject.transform.name == "straightMovingCars_4") || (this.isstart && moveCarNow.startcar5 && base.gameObject.transform.name == "straightMovingCars_5") || (this.isstart && moveCarNow.startcar6 && base.gameObject.transform.name == "straightMovingCars_6") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		if (JControlledCar.currentlevel == 10)
		{
			if ((this.isstart && moveCarNow.startnow1 && base.gameObject.transform.name == "straightMovingCars1") || (this.isstart && moveCarNow.startcar1 && base.gameObject.transform.name == "straightMovingCars_1") || (this.isstart && moveCarNow.startcar2 && base.gameObject.transform.name == "straightMovingCars_2") || (this.isstart && moveCarNow.startcar3 && base.gameObject.transform.name == "straightMovingCars_3") || (this.isstart && moveCarNow.startcar4 && base.gameObject.transform.name == "straightMovingCars_4") || (this.isstart && moveCarNow.startcar5 && base.gameObject.transform.name == "straightMovingCars_5") || (this.isstart && moveCarNow.startcar6 && base.gameObject.transform.name == "straightMovingCars_6") || (this.isstart && moveCarNow.startnow6 && base.gameObject.transform.name == "straightMovingCars6"))
			{
				if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
				{
					this.targetwaypoint++;
					if (this.targetwaypoint >= this.waypoints.Length)
					{
						this.targetwaypoint = 0;
						if (!this.loop)
						{
							base.enabled = false;
						}
					}
				}
			}
		}
		// This runs every frame whatever the gates above decided, so an object that may not
		// advance still travels to its current waypoint and waits there. MoveTowards never
		// overshoots and moves at most speed units per second.
		this._transform.position = Vector3.MoveTowards(this._transform.position, this.waypoints[this.targetwaypoint].position, Time.deltaTime * this.speed);
		// Unity's Vector3 == compares within a small tolerance, so this prints on every frame the
		// object sits at the final waypoint's position.
		if (this._transform.position == this.waypoints[this.waypoints.Length - 1].position)
		{
			MonoBehaviour.print("destination");
		}
		// This is true only while the object is heading to the second waypoint, index 1.
		if (this.targetwaypoint == 1)
		{
			wpobstacle.tyrestop = true;
		}
		else
		{
			wpobstacle.tyrestop = false;
		}
	}

	/// <summary>
	/// Editor-only drawing of the path: a translucent red sphere of waypointRadius at each waypoint
	/// and a solid red line between consecutive ones. No line closes the path from last to first,
	/// even when loop is set.
	/// </summary>
	private void OnDrawGizmos()
	{
		// Only a null array is skipped.
		if (this.waypoints == null)
		{
			return;
		}
		for (int i = 0; i < this.waypoints.Length; i++)
		{
			Gizmos.color = new Color(0.9f, 0f, 0f, 0.3f);
			Gizmos.DrawSphere(this.waypoints[i].position, this.waypointRadius);
			Gizmos.color = Color.red;
			if (i > 0)
			{
				Gizmos.DrawLine(this.waypoints[i - 1].position, this.waypoints[i].position);
			}
		}
	}

	private IEnumerator wait()
	{
		// WaitForSeconds(0) still suspends, so isstart turns true on a later frame rather than
		// during Start.
		yield return new WaitForSeconds(0f);
		this.isstart = true;
		yield break;
	}
}
