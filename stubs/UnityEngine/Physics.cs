/*
 * Stand-in for the Unity engine's physics (namespace UnityEngine), not the engine itself: there is
 * no simulation. Rigidbody, Collider, WheelCollider hold what the scripts set; whoever plays the
 * engine sends the triggers and collisions (Host) and may move bodies or turn wheels. Camera and
 * Physics.Raycast map the screen one pixel to a world unit, looking along z.
 */
using System.Linq;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity, force;
		public float drag;
		public bool isKinematic;

		public void AddForce(Vector3 f) { force += f; }
		public void AddForceAtPosition(Vector3 f, Vector3 position) { force += f; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>The Rigidbody on the collider's object, as the engine gives it.</summary>
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public sealed class BoxCollider : Collider { }

	public sealed class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public struct ContactPoint { public Vector3 point, normal; }

	public sealed class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Collision(GameObject other, Vector3 relativeVelocity, params ContactPoint[] contacts)
		{
			gameObject = other; this.relativeVelocity = relativeVelocity; this.contacts = contacts;
		}
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The first active, enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get { return Host.scene.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, transform.position.z), Vector3.forward); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z - transform.position.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z + transform.position.z); }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider whose box, position +- localScale/2, the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in Host.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>()) {
				if (!c.enabled) continue;
				float d;
				if (Enter(ray, c.transform.position, c.transform.localScale * 0.5f, out d) && d <= maxDistance && d < hit.distance)
					hit = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
			}
			return hit.collider != null;
		}

		static bool Enter(Ray ray, Vector3 center, Vector3 half, out float near)
		{
			near = 0;
			float far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { center.x - half.x, center.y - half.y, center.z - half.z }, hi = { center.x + half.x, center.y + half.y, center.z + half.z };
			for (int i = 0; i < 3; i++) {
				if (Mathf.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near <= far;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
