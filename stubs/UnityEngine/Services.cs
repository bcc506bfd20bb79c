// Stand-in for the Unity engine (UnityEngine): saved values in memory, scene loading, input that the
// host sets for one frame, time, the screen and the log. Application.OpenURL prints the address in
// place of a browser.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out object v) && v is int i ? i : 0;
		}

		public static string GetString (string key)
		{
			return values.TryGetValue (key, out object v) && v is string s ? s : "";
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Application
	{
		public static bool runInBackground;

		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Host.pendingLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Opening address: " + url);
		}

		/// <summary>
		/// This only sets the flag that Program's loop checks. Unity's Quit ends the app.
		/// </summary>
		public static void Quit ()
		{
			Host.quit = true;
		}
	}

	/// <summary>The host sets these fields; they hold for one frame, but for mousePosition.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int> ();
		public static readonly List<Touch> touches = new List<Touch> ();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Count; } }

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }

		public static bool GetKey (KeyCode key) { return keys.Contains (key); }

		public static bool GetMouseButtonDown (int button) { return mouseButtonsDown.Contains (button); }

		public static Touch GetTouch (int index) { return touches [index]; }

		public static float GetAxis (string axisName)
		{
			return axes.TryGetValue (axisName, out float v) ? v : 0f;
		}

		internal static void Clear ()
		{
			keysDown.Clear ();
			keys.Clear ();
			mouseButtonsDown.Clear ();
			touches.Clear ();
			axes.Clear ();
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		/// <summary>
		/// These sizes are fixed, unlike in Unity, where they report the real screen.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}

		/// <summary>
		/// This draws nothing, unlike Unity, which draws the ray in the editor's Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName)
		{
		}
	}
}
