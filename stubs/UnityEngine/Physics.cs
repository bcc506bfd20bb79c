// Stand-in for the Unity engine (UnityEngine): what src/ uses of physics and cameras. Nothing is
// simulated: the host delivers contacts by sending OnTriggerEnter, OnTriggerEnter2D, OnCollisionEnter
// and OnCollisionEnter2D to the object. A raycast tests each active collider's box, centred on its
// transform; a camera looks along +z, 100 screen pixels to a unit, centred on the screen.
namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float best = float.MaxValue;
			foreach (GameObject g in Host.Scene) {
				Collider c = g.GetComponent<Collider> ();
				if (c == null || !g.activeInHierarchy)
					continue;
				Vector3 low = g.transform.position - c.size / 2, high = g.transform.position + c.size / 2;
				float near = 0, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
				float[] lo = { low.x, low.y, low.z }, hi = { high.x, high.y, high.z };
				for (int i = 0; i < 3 && near <= far; i++) {
					if (d [i] == 0) {
						if (o [i] < lo [i] || o [i] > hi [i])
							far = -1;
						continue;
					}
					float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
					near = System.Math.Max (near, System.Math.Min (t1, t2));
					far = System.Math.Min (far, System.Math.Max (t1, t2));
				}
				if (near <= far && near < best) {
					best = near;
					hitInfo.collider = c;
					hitInfo.point = origin + direction * near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Collider : Component
	{
		/// <summary>The box's size; the stand-in's own.</summary>
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Component
	{
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collision2D
	{
		public Collider2D collider;
		public Vector2 relativeVelocity;

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool freezeRotation;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce (Vector2 force)
		{
			velocity = velocity + force;
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 offset = new Vector3 (position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) / 100f;
			return new Ray (transform.position + offset, Vector3.forward);
		}
	}
}
