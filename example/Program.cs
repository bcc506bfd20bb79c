// The start: boots the game through the engine stand-in and turns typed commands, one a line, into
// button presses, typing, input and contacts, with frames run in between (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// The first argument picks the store; without one, "google" is used.
		Layouts.Boot (args.Length > 0 ? args [0] : "google");
		// This frame runs Start on the menu's scripts before the first command is read.
		Host.Frame ();
		string line;
		// The loop ends on Application.Quit or at the end of input. A command that throws is
		// reported, and the loop goes on.
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine ("command not understood: " + e.Message);
			}
	}

	/// <summary>Carries out one command, then runs a frame (wait runs frames for its time).</summary>
	public static void Run (string line)
	{
		// The line splits into at most three words: the command, an object name and the rest,
		// which keeps its spaces.
		string[] w = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// For key the second word is a key name; Find gives null, which only the object commands
		// check.
		GameObject target = w.Length > 1 ? GameObject.Find (w [1]) : null;
		if (w.Length > 1 && target == null && new[] { "press", "type", "land", "hit" }.Contains (w [0])) {
			Console.WriteLine ("no active object " + w [1]);
			return;
		}
		switch (w [0]) {
		case "press":
			string[] call = (w.Length > 2 ? w [2] : "").Split (' ', 2);
			// For example, "press X f 5" calls f with the int 5. A word that is not a number stays
			// a string, and with no word f gets null.
			object arg = call.Length < 2 ? null : int.TryParse (call [1], out int n) ? n : (object)call [1];
			target.SendMessage (call [0], arg);
			break;
		case "type":
			target.GetComponent<dfTextbox> ().Text = w.Length > 2 ? w [2] : "";
			break;
		case "click":
			// The click reaches scripts that read the mouse and scripts that read touches, for
			// this frame only, as Input.Clear empties both.
			Input.mouseButtonsDown.Add (0);
			Input.touches.Add (new Touch { phase = TouchPhase.Began });
			break;
		case "key":
			// The key name is matched without regard to case. The key counts as both pressed and
			// held for one frame.
			KeyCode key = Enum.Parse<KeyCode> (w [1], true);
			Input.keysDown.Add (key);
			Input.keys.Add (key);
			break;
		case "land":
			GameObject ball = Host.Scene.FirstOrDefault (g => g.tag == "Ball" && g.activeInHierarchy);
			if (ball == null) {
				Console.WriteLine ("no falling ball");
				return;
			}
			Collider2D col = ball.GetComponent<Collider2D> ();
			// Both messages use DontRequireReceiver, so whichever handler the target has gets the
			// ball's collider.
			target.SendMessage ("OnTriggerEnter2D", col, SendMessageOptions.DontRequireReceiver);
			target.SendMessage ("OnCollisionEnter2D", new Collision2D { collider = col }, SendMessageOptions.DontRequireReceiver);
			break;
		case "hit":
			Collider body = GameObject.FindWithTag ("Player").GetComponent<Collider> ();
			// The third word is the upward relative speed, read in the invariant culture: "hit
			// Head 7" gives (0, 7, 0).
			Vector3 speed = new Vector3 (0, float.Parse (w [2], CultureInfo.InvariantCulture), 0);
			target.SendMessage ("OnCollisionEnter", new Collision { collider = body, relativeVelocity = speed }, SendMessageOptions.DontRequireReceiver);
			break;
		case "wait":
			// At the default step, "wait 0.1" runs 3 frames. wait skips the extra frame below.
			Host.Run (float.Parse (w [1], CultureInfo.InvariantCulture));
			return;
		case "show":
			Show ();
			return;
		default:
			Console.WriteLine ("unknown command " + w [0]);
			return;
		}
		// A scene loaded in this frame starts in the next one, so that show sees it started.
		GameObject newest = Host.Scene.Last ();
		Host.Frame ();
		// Load removes objects that are not kept. If the newest object is gone, the frame ended
		// with a load, and a further frame lets the new scene start.
		if (!Host.Scene.Contains (newest))
			Host.Frame ();
	}

	static void Show ()
	{
		Console.WriteLine ("scene: " + Application.loadedLevel);
		Console.WriteLine ("Cash: " + PlayerPrefs.GetInt ("Cash"));
		foreach (GameObject g in Host.Scene.Where (g => g.activeInHierarchy)) {
			dfControl c = g.GetComponent<dfControl> ();
			// Only visible controls are listed, and buttons and sprites must also be enabled.
			// Textboxes are printed as labels.
			if (c is dfLabel label && c.IsVisible)
				Console.WriteLine ("label " + g.name + ": " + label.Text);
			else if (c is dfTextbox box && c.IsVisible)
				Console.WriteLine ("label " + g.name + ": " + box.Text);
			else if (c is dfPanel && c.IsVisible)
				Console.WriteLine ("panel " + g.name);
			else if ((c is dfButton || c is dfSprite || c is dfTextureSprite) && c.IsEnabled && c.IsVisible)
				Console.WriteLine ("button " + g.name);
		}
	}
}
