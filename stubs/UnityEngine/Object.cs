// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and messages by name,
// written from what src/ calls. Transforms keep world positions: a parent's move does not carry its
// children, and Translate moves along the world axes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Objects register with Host when built, and Host.Scene is where they are looked up. A
	/// component added to an active object in the scene goes to Host.Enable at once, unless
	/// Host.building is set. SetActive records activeInHierarchy for the whole subtree first, then
	/// sends OnDisable or Host.Enable to the components of each object whose state flipped.
	/// Messages go through Host.Send. Invoke queues timed entries in Host.invokes, and CancelInvoke
	/// removes them.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>
		/// True for any non-null reference, even a destroyed object, unlike Unity, where a
		/// destroyed object also tests false.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public static Object Instantiate (Object original)
		{
			// The cast throws when given a component, unlike Unity, which clones the component's
			// object.
			return Host.Clone ((GameObject)original);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Clone ((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.persistent = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool prefab, persistent, destroyed, active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool inScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		public void SetActive (bool value)
		{
			if (value == active)
				return;
			List<GameObject> tree = transform.Tree ();
			bool[] was = tree.Select (g => g.activeInHierarchy).ToArray ();
			active = value;
			if (!inScene || Host.building)
				return;
			for (int i = 0; i < tree.Count; i++) {
				if (tree [i].activeInHierarchy == was [i])
					continue;
				foreach (Component c in tree [i].components.ToArray ()) {
					if (was [i])
						Host.Call (c, "OnDisable");
					else
						Host.Enable (c);
				}
			}
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (inScene && activeInHierarchy && !Host.building)
				Host.Enable (c);
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return Host.Scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Host.Scene.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindWithTag (tag);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Host.Send (new[] { this }, methodName, value, options);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			List<GameObject> line = new List<GameObject> ();
			for (Transform t = transform; t != null; t = t.parent)
				line.Add (t.gameObject);
			Host.Send (line, methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage (string methodName, object value = null)
		{
			Host.Send (transform.Tree (), methodName, value, SendMessageOptions.RequireReceiver);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			gameObject.SendMessageUpwards (methodName, value);
		}

		public void BroadcastMessage (string methodName, object value = null)
		{
			gameObject.BroadcastMessage (methodName, value);
		}

		internal Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 euler;
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localEulerAngles {
			get { return euler; }
			set { euler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = euler }; }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Transform parent {
			get { return up; }
			set {
				if (up != null)
					up.children.Remove (this);
				up = value;
				if (up != null)
					up.children.Add (this);
			}
		}

		public Transform root { get { return up == null ? this : up.root; } }

		public void Translate (Vector3 translation)
		{
			position += translation;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles += new Vector3 (xAngle, yAngle, zAngle);
		}

		internal List<GameObject> Tree ()
		{
			List<GameObject> all = new List<GameObject> { gameObject };
			foreach (Transform child in children)
				all.AddRange (child.Tree ());
			return all;
		}

		static float Wrap (float angle)
		{
			return (angle % 360f + 360f) % 360f;
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add (new Host.Pending { target = this, method = methodName, due = Time.time + time, repeat = -1f });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add (new Host.Pending { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke ()
		{
			Host.invokes.RemoveAll (p => p.target == this);
		}

		public void CancelInvoke (string methodName)
		{
			Host.invokes.RemoveAll (p => p.target == this && p.method == methodName);
		}
	}
}
