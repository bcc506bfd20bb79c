// Stand-in for the Unity engine (UnityEngine): the engine's frame loop. This class is the stand-in's
// own, not Unity's: the host (example/ or a test) registers each scene's layout, loads scenes and runs
// frames, as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public class Pending
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		public static float step = 1f / 30f;
		public static bool quit;
		internal static bool building;
		internal static int pendingLoad = -1;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Pending> invokes = new List<Pending> ();
		static readonly Dictionary<int, Action> layouts = new Dictionary<int, Action> ();
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>The objects of the loaded scene and the kept ones, active or not, oldest first.</summary>
		public static IEnumerable<GameObject> Scene { get { return objects.Where (g => g.inScene).ToList (); } }

		public static void Register (int index, Action layout)
		{
			layouts [index] = layout;
		}

		/// <summary>An object kept out of the scene, as a prefab is: it gets no frame calls.</summary>
		public static GameObject Prefab (string name)
		{
			return new GameObject (name) { prefab = true };
		}

		/// <summary>Builds the registered layout in place of the scene's objects, then wakes them.</summary>
		public static void Load (int index)
		{
			pendingLoad = -1;
			if (!layouts.ContainsKey (index)) {
				Debug.LogError ("Scene " + index + " couldn't be loaded: it is not in the build; the loaded scene stays.");
				return;
			}
			foreach (GameObject g in objects)
				g.destroyed |= !g.transform.root.gameObject.persistent;
			objects.RemoveAll (g => g.destroyed);
			invokes.RemoveAll (p => p.target.gameObject.destroyed);
			Application.loadedLevel = index;
			building = true;
			try {
				layouts [index] ();
			} finally {
				building = false;
			}
			foreach (GameObject g in Scene.Where (g => g.activeInHierarchy))
				foreach (Component c in g.components.ToArray ())
					if (!c.awoken)
						Enable (c);
		}

		public static void Frame ()
		{
			Time.deltaTime = step;
			Time.time += step;
			List<Component> live = Scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components).ToList ();
			foreach (Component c in live)
				if (!c.started && Live (c)) {
					c.started = true;
					Call (c, "Start");
				}
			foreach (Component c in live)
				if (Live (c))
					Call (c, "Update");
			foreach (Pending p in invokes.ToList ()) {
				if (p.due > Time.time || !invokes.Contains (p))
					continue;
				if (p.repeat < 0)
					invokes.Remove (p);
				else
					p.due += p.repeat;
				Call (p.target, p.method);
			}
			foreach (Component c in live)
				if (Live (c))
					Call (c, "LateUpdate");
			Input.Clear ();
			if (pendingLoad >= 0)
				Load (pendingLoad);
		}

		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds - step / 2; t += step)
				Frame ();
		}

		/// <summary>A new run of the app: no objects, time 0, the game's static fields cleared. Saved
		/// PlayerPrefs stay, as on a device.</summary>
		public static void NewRun ()
		{
			objects.Clear ();
			invokes.Clear ();
			pendingLoad = -1;
			quit = false;
			Time.time = 0;
			Application.loadedLevel = 0;
			Physics.gravity = new Vector3 (0, -9.81f, 0);
			AudioSource.played.Clear ();
			Input.Clear ();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ().Where (a => a.GetName ().Name == "Assembly-CSharp"))
				foreach (Type t in a.GetTypes ().Where (t => !t.ContainsGenericParameters))
					foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly)
							f.SetValue (null, null);
		}

		static bool Live (Component c)
		{
			return !c.gameObject.destroyed && c.gameObject.activeInHierarchy;
		}

		internal static void Enable (Component c)
		{
			if (!c.awoken) {
				c.awoken = true;
				Call (c, "Awake");
			}
			Call (c, "OnEnable");
		}

		internal static void Send (IEnumerable<GameObject> targets, string method, object value, SendMessageOptions options)
		{
			bool found = false;
			foreach (GameObject g in targets.Where (g => g.activeInHierarchy).ToList ())
				foreach (Component c in g.components.ToArray ())
					found |= Call (c, method, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + method + " has no receiver!");
		}

		/// <summary>Calls a script's method by name, public or not, with no argument or one; what it
		/// throws is logged, as the engine does.</summary>
		internal static bool Call (Component c, string method, object value = null)
		{
			for (Type t = c.GetType (); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType) {
				MethodInfo m = t.GetMethods (Members).FirstOrDefault (x => x.Name == method && x.GetParameters ().Length <= 1);
				if (m == null)
					continue;
				try {
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
				} catch (TargetInvocationException e) {
					Debug.LogError (e.InnerException);
				}
				return true;
			}
			return false;
		}

		internal static GameObject Clone (GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (Members))
						if (f.GetValue (c) is Object o && map.TryGetValue (o, out Object mapped))
							f.SetValue (c, mapped);
			if (!building)
				foreach (GameObject g in copy.transform.Tree ().Where (g => g.activeInHierarchy))
					foreach (Component c in g.components.ToArray ())
						Enable (c);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag, active = original.active };
			map [original] = copy;
			map [original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components) {
				Component k = c.Copy ();
				k.gameObject = copy;
				copy.components.Add (k);
				map [c] = k;
			}
			foreach (Transform child in original.transform.children.ToArray ())
				Copy (child.gameObject, copy.transform, map);
			return copy;
		}
	}
}
