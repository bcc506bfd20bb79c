// The engine's part of the scenes: engine scenes are not written, so each scene's objects are built
// here in code, with their Inspector fields filled. Shared with the tests.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Layouts
{
	/// <summary>Controls that a scene's Inspector leaves hidden at first.</summary>
	static readonly HashSet<string> hidden = new HashSet<string> ((
		"tooHighPanel noCashPanel betPlacedPanel loadingPanel storePanel ratePanel tierPanel_1 tierPanel_2 " +
		"tierPanel_3 tierPanel_4 winPanel goPanel startingLongPanel newLevelLabel newPositionLabel recordStar " +
		"firstButton skipBtn partLabel messageLabel").Split (' '));

	/// <summary>Starts the game as it boots: the two kept service objects, the store this build is
	/// for, the scenes' layouts, then scene 1.</summary>
	public static void Boot (string store)
	{
		// DontDestroyOnLoad keeps these two objects when Host.Load clears out the other objects,
		// so they last through every scene change.
		GameObject iap = new GameObject ("IAPPersistentObject");
		iap.AddComponent<IAPStandIn> ();
		UnityEngine.Object.DontDestroyOnLoad (iap);
		GameObject ads = new GameObject ("ApplovinPersistentObject");
		ads.AddComponent<AdStandIn> ();
		UnityEngine.Object.DontDestroyOnLoad (ads);
		// This is saved before any scene is built, so scripts that read "appstore" while waking or
		// starting already see it.
		PlayerPrefs.SetString ("appstore", store);
		// Scenes 2 to 11 all share the Round layout. Loading an index with no layout only logs an
		// error and keeps the current scene.
		Host.Register (1, Menu);
		for (int i = 2; i <= 11; i++)
			Host.Register (i, Round);
		// Load builds the menu and calls Awake and OnEnable, but Start waits for the first
		// Host.Frame.
		Host.Load (1);
	}

	static void Menu ()
	{
		GameObject menu = new GameObject ("Menu");
		CashScript cash = menu.AddComponent<CashScript> ();
		stages levels = menu.AddComponent<stages> ();
		menu.AddComponent<appLovinScript> ();
		// The 26 loot children all start inactive.
		cash.Loot = new GameObject[26];
		for (int i = 0; i < cash.Loot.Length; i++) {
			cash.Loot [i] = Child (menu, "Loot" + i);
			cash.Loot [i].SetActive (false);
		}
		cash.cashSpawner = Child (menu, "CashSpawner").AddComponent<CashSpawner> ();
		// Prefabs get no frame calls. Host.Clone copies their tag and components into each clone.
		cash.cashSpawner.cash = new[] { Host.Prefab ("Coin"), Host.Prefab ("Coins"), Host.Prefab ("Note") };
		// Locked numbers the controls from 1, for example stageSprite1 to stageSprite4, and leaves
		// each one disabled and non-interactive.
		levels.spriteButtons = Locked<dfSprite> (menu, "stageSprite", 4);
		levels.scene1_PosButtons = Locked<dfButton> (menu, "scene1_Pos", 3);
		levels.scene2_PosButtons = Locked<dfButton> (menu, "scene2_Pos", 3);
		levels.scene3_PosButtons = Locked<dfButton> (menu, "scene3_Pos", 3);
		levels.scene4_PosButtons = Locked<dfButton> (menu, "scene4_Pos", 3);
		levels.scene5_PosButtons = Locked<dfButton> (menu, "scene5_Pos", 3);
		// Fill skips fields that are not null, so it runs after the fields set by hand. With an
		// empty prefix, each child is named exactly after its field.
		Fill (cash, "");
		Fill (levels, "");
		// effect and startButton exist only once Fill has made them, so these lines must come
		// after it.
		cash.effect.SetActive (false);
		cash.startButton.IsEnabled = false;
		// Load removes every object that is not kept, so each scene builds its own camera.
		Camera ();
	}

	static void Round ()
	{
		GameObject stage = new GameObject ("Stage");
		stageManager manager = stage.AddComponent<stageManager> ();
		ThrowScript thrower = stage.AddComponent<ThrowScript> ();
		Gambler gambler = stage.AddComponent<Gambler> ();
		stage.AddComponent<stages> ();
		GameObject ball = Host.Prefab ("Ball");
		// Clones keep this tag and the Collider2D, which Program's land command looks for among
		// the active objects.
		ball.tag = "Ball";
		ball.AddComponent<BallTilt> ();
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<Collider2D> ();
		BallControls player = Side ("", ball, thrower, gambler);
		player.tag = "BControls";
		BallControls cpu = Side ("Cpu", ball, thrower, gambler);
		cpu.CPU = true;
		// The manager and the thrower share the player's side. Only the CPU's side is flagged CPU,
		// after Side has filled it.
		manager.bControler = thrower.bcontrols = player;
		manager.stageGoal = 100;
		manager.stageGoal2 = 200;
		manager.stageGoal3 = 300;
		// These links are set before Fill, which gives any Component field still null a new
		// component on a child named after the field. Left null, gambler.throwScript would point
		// at a fresh ThrowScript on a child named throwScript.
		thrower.gamblerScript = gambler;
		gambler.cpuControls = cpu;
		gambler.throwScript = thrower;
		Fill (manager, "");
		Fill (thrower, "");
		// winPanel exists only after Fill(thrower).
		thrower.winPanel.gameObject.AddComponent<winPanelScript> ();
		thrower.goPanel.Opacity = 0;
		// Program's hit command and failTrigger both find the body by its Player tag.
		GameObject body = new GameObject ("Body") { tag = "Player" };
		body.AddComponent<Collider> ();
		body.AddComponent<Rigidbody> ();
		Fill (body.AddComponent<playerScript> (), "");
		GameObject pain = new GameObject ("PainManager") { tag = "PainManager" };
		Fill (pain.AddComponent<PainManager> (), "");
		foreach (string part in "Head Chest ArmL ArmR ShoulderL ShoulderR LegL LegR ThigeL ThigeR".Split (' ')) {
			smack hit = Child (body, part).AddComponent<smack> ();
			// Each part name must match a public field is_<part> on smack; otherwise GetField
			// gives null and SetValue throws. The part's dot prefix keeps children such as
			// "Head.x" apart from those of other parts.
			typeof(smack).GetField ("is_" + part).SetValue (hit, true);
			hit.painManager = pain;
			Fill (hit, part + ".");
		}
		new GameObject ("Crate").AddComponent<objectHitScript> ().crate = true;
		Camera ();
	}

	/// <summary>One side of a bet round: its BallControls, four buckets, a floor, a band and a bucket
	/// rim; the CPU's names start with "Cpu".</summary>
	static BallControls Side (string prefix, GameObject ball, ThrowScript thrower, Gambler gambler)
	{
		// With an empty prefix the objects are named Side, Bucket40 and so on; the CPU's are named
		// CpuSide, CpuBucket40 and so on.
		BallControls controls = new GameObject (prefix + "Side").AddComponent<BallControls> ();
		controls.ball = ball;
		controls.throwScript = thrower;
		controls.gamblerScript = gambler;
		controls.aSource = controls.gameObject.AddComponent<AudioSource> ();
		Fill (controls, prefix == "" ? "" : prefix + ".");
		foreach (int points in new[] { 40, 60, 80, 100 }) {
			Bucket_Trigger bucket = new GameObject (prefix + "Bucket" + points).AddComponent<Bucket_Trigger> ();
			// As with smack, a field score_<points> must exist for each value in the list.
			typeof(Bucket_Trigger).GetField ("score_" + points).SetValue (bucket, true);
			bucket.bControls = controls;
			// The prefix is the bucket's own name plus a dot, for example "CpuBucket60.".
			Fill (bucket, bucket.gameObject.name + ".");
		}
		BallKiller floor = new GameObject (prefix + "Floor").AddComponent<BallKiller> ();
		floor.bControls = controls;
		Fill (floor, prefix + "Floor.");
		Fill (new GameObject (prefix + "Band").AddComponent<Band> (), prefix + "Band.");
		new GameObject (prefix + "BucketHit").AddComponent<BucketHit> ().bControls = controls;
		return controls;
	}

	/// <summary>Fills a script's empty public fields as a scene's Inspector would: a child object
	/// named after the field with the field's component, a child object, or a clip.</summary>
	public static void Fill (MonoBehaviour script, string prefix)
	{
		// Fill reads only public instance fields. Other field types, and arrays other than
		// AudioClip[], stay null.
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			if (f.GetValue (script) != null)
				continue;
			if (t == typeof(AudioClip))
				f.SetValue (script, new AudioClip { name = f.Name });
			else if (t == typeof(AudioClip[]))
				f.SetValue (script, new[] { new AudioClip { name = f.Name + "0" }, new AudioClip { name = f.Name + "1" } });
			else if (t == typeof(GameObject))
				f.SetValue (script, Child (script.gameObject, prefix + f.Name));
			else if (t == typeof(Transform))
				f.SetValue (script, Child (script.gameObject, prefix + f.Name).transform);
			else if (typeof(Component).IsAssignableFrom (t)) {
				Component c = Child (script.gameObject, prefix + f.Name).AddComponent (t);
				f.SetValue (script, c);
				// Component fields get a new child carrying that component type, for example a
				// dfLabel field painCounter with an empty prefix becomes a child painCounter.
				if (c is dfControl control)
					control.IsVisible = !hidden.Contains (f.Name);
			}
		}
	}

	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		// Host.Load keeps an object only if its root is kept, so children live and die with their
		// parent.
		child.transform.parent = parent.transform;
		return child;
	}

	static T[] Locked<T> (GameObject parent, string name, int count) where T : dfControl
	{
		T[] controls = new T[count];
		for (int i = 0; i < count; i++) {
			controls [i] = Child (parent, name + (i + 1)).AddComponent<T> ();
			// Program's show lists a button only while IsEnabled is true, so these controls stay
			// out of its list.
			controls [i].IsEnabled = controls [i].IsInteractive = false;
		}
		return controls;
	}

	static void Camera ()
	{
		// Camera.main finds the camera by the MainCamera tag.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<UnityEngine.Camera> ();
	}
}
