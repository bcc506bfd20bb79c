/*
 * Each test sets up a scene through the Game helper, either the menu scene that Layouts builds
 * (Game.Menu) or a scene it builds itself (Game.Stage). It then feeds commands in Program's
 * command syntax through Game.Do, or sets Input and runs Host.Frame directly. Finally it checks
 * the scripts' fields, the text and visibility of labels and panels, and AudioSource.played.
 * Static state matters: failTrigger.hasFailed and exitTrigger.hasReached are shared by every zone
 * in a run, and AudioSource.played keeps growing until it is cleared.
 */
using System;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	[Fact]
	public void SmackAddsPainAboveForceHitAndTellsThePainManagerWhichPart ()
	{
		Game.Menu ();
		// Pressing stage_1x1 on Menu loads a bet round built by Layouts.Round. The test expects
		// the hit of 7 to add nothing and the two hits of 10 to bring pain to 60. partLabel shows
		// only the last part hit, through PainManager.is_ShoulderL.
		Game.Do ("press Menu setPosition_1", "press Menu stage_1x1", "hit Head 7", "hit LegR 10", "hit ShoulderL 10");
		Assert.Equal (60f, ThrowScript.pain);
		Assert.Equal ("60", Game.Get<dfLabel> ("painCounter").Text);
		Assert.Equal ("60 Points", Game.Get<dfLabel> ("painWIN_Counter").Text);
		Assert.Equal ("Left shoulder", Game.Get<dfLabel> ("partLabel").Text);
		// The test expects one clip per counted hit.
		Assert.Equal (2, AudioSource.played.Count);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void OnlyTheFirstOfTheGoalAndFailZonesCounts (bool goalFirst)
	{
		Game.Menu ();
		Game.Do ("press Menu stage_1x1");
		GameObject stage = GameObject.Find ("Stage");
		// These are built after the round has loaded, so they belong to its scene, and both send
		// their messages to the Stage object.
		exitTrigger goal = new GameObject ("Goal").AddComponent<exitTrigger> ();
		failTrigger fail = new GameObject ("Fail").AddComponent<failTrigger> ();
		goal.gameManager = fail.gameManager = stage;
		// Waiting runs their Start, which clears the static flags that a previous stage left set.
		Game.Do ("wait 0.1");
		Collider body = Game.Get<Collider> ("Body");
		(goalFirst ? (Component)goal : fail).SendMessage ("OnTriggerEnter", body);
		(goalFirst ? (Component)fail : goal).SendMessage ("OnTriggerEnter", body);
		Game.Do ("wait 1");
		ThrowScript thrower = stage.GetComponent<ThrowScript> ();
		Assert.Equal (goalFirst, thrower.goalReached && body.GetComponent<Rigidbody> ().isKinematic);
		// Layouts sets goPanel's Opacity to 0, so any opacity above 0 means the fail path ran.
		Assert.Equal (!goalFirst, thrower.hasFailed && Game.Get<dfPanel> ("goPanel").Opacity > 0);
	}

	[Fact]
	public void ObjectHitShowsItsLabelOnThePlayer ()
	{
		Game.Menu ();
		// hit sends OnCollisionEnter to Crate, with the body's collider and a relative velocity of
		// (0, 3, 0).
		Game.Do ("press Menu stage_1x1", "hit Crate 3");
		// messageLabel is in Layouts' hidden set, so this checks that playerScript made it
		// visible.
		Assert.True (Game.Shown ("messageLabel"));
		Assert.Equal ("Crate", Game.Get<dfLabel> ("messageLabel").Text);
	}

	[Fact]
	public void TrainMovesOnceGoIsSetAndGoesBackOnItsTimerRecolouringTheCars ()
	{
		Material[] paint = { new Material (), new Material () };
		train car = null;
		Game.Stage (() => {
			GameObject road = new GameObject ("Road");
			carRandomiser cars = road.AddComponent<carRandomiser> ();
			cars.carMats = paint;
			cars.colors = new[] { Color.red };
			car = new GameObject ("Car").AddComponent<train> ();
			car.transform.parent = road.transform;
			car.trainModel = car.transform;
			car.isCar = true;
			car.speed = 1;
			car.startTime = 1;
			car.resetTime = 2;
		});
		// The car has a startTime of 1, so at 0.5 s it has not moved yet.
		Game.Do ("wait 0.5");
		Assert.Equal (0, car.transform.position.x);
		Game.Do ("wait 1");
		// At 1.5 s it has run for about 0.5 s at speed 1 along -x.
		Assert.InRange (car.transform.position.x, -0.6f, -0.4f);
		// The only colour given is red, so the recolouring can only give red.
		Assert.Equal (Color.red, paint [1].color);
		Game.Do ("wait 1.7");
		// At 3.2 s resetTime has passed and the car is back near its start.
		Assert.InRange (car.transform.position.x, -0.3f, 0);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void PlatformTurnsAtItsLimits (bool vertical)
	{
		platformScript lift = null;
		Game.Stage (() => {
			lift = new GameObject ("Platform").AddComponent<platformScript> ();
			lift.platform = lift.transform;
			lift.vertical = vertical;
			lift.horizontal = !vertical;
		});
		float low = 0, high = 0;
		// 150 frames at the default step of 1/30 s make 5 s, long enough to reach both limits.
		for (int i = 0; i < 150; i++) {
			Host.Frame ();
			Vector3 at = lift.transform.position;
			low = Math.Min (low, vertical ? at.y : at.x);
			high = Math.Max (high, vertical ? at.y : at.x);
		}
		Assert.InRange (low, -3.1f, -2.9f);
		Assert.InRange (high, 2.9f, 3.1f);
	}

	[Fact]
	public void IntroCamerasSetTheTriggerOfTheTickedStage ()
	{
		fallCam fall = null, late = null;
		flyCam fly = null;
		Game.Stage (() => {
			new GameObject ("IntroGuyBody").AddComponent<Animator> ();
			fall = new GameObject ("FallCam").AddComponent<fallCam> ();
			fall.gameObject.AddComponent<Animator> ();
			// With idle ticked, the player's animator also gets the Idle trigger.
			fall.stage_4 = fall.idle = true;
			late = new GameObject ("LateCam").AddComponent<fallCam> ();
			late.gameObject.AddComponent<Animator> ();
			late.stage_11 = true;
			fly = new GameObject ("FlyCam").AddComponent<flyCam> ();
			fly.gameObject.AddComponent<Animator> ();
			fly.stage_11 = true;
		});
		Assert.Equal (new[] { "Cam4" }, fall.anim.triggers);
		Assert.Equal (new[] { "Idle" }, fall.playerAnim.triggers);
		Assert.Equal (new[] { "Cam11" }, late.anim.triggers);
		Assert.Equal (new[] { "Cam11" }, fly.anim.triggers);
	}

	[Fact]
	public void FollowersEaseToOrKeepToTheirTarget ()
	{
		follow chaser = null;
		simpleCamFollow cam = null;
		Game.Stage (() => {
			GameObject target = new GameObject ("Target");
			target.transform.position = new Vector3 (10, 0, 0);
			chaser = new GameObject ("Chaser").AddComponent<follow> ();
			chaser.target = target.transform;
			cam = new GameObject ("Cam").AddComponent<simpleCamFollow> ();
			cam.target = target;
			cam.zOffset = -10;
		});
		// The chaser has eased only part of the 10 units so far, while the camera jumps straight
		// to its target plus zOffset.
		Assert.InRange (chaser.transform.position.x, 1, 2);
		Assert.Equal (new Vector3 (10, 0, -10), cam.transform.position);
		Game.Do ("wait 3");
		Assert.InRange (chaser.transform.position.x, 9.9f, 10);
	}

	[Fact]
	public void MouseLookClampsThePitchAndTurnsTheYaw ()
	{
		MouseLook look = null;
		Game.Stage (() => {
			look = new GameObject ("Eye").AddComponent<MouseLook> ();
			look.gameObject.AddComponent<Rigidbody> ();
		});
		Assert.True (look.GetComponent<Rigidbody> ().freezeRotation);
		Input.axes ["Mouse X"] = 1;
		Input.axes ["Mouse Y"] = 10;
		Host.Frame ();
		// An x of 300 is a pitch of -60 degrees, because Euler angles wrap into the range 0 to
		// 360. The y of 15 is the yaw.
		Assert.Equal (new Vector3 (300, 15, 0), look.transform.localEulerAngles);
	}

	[Fact]
	public void CursorMarkerFollowsTheHitOnThePlayerUntilAClick ()
	{
		cursorPosition cursor = null;
		Game.Stage (() => {
			cursor = new GameObject ("Cam").AddComponent<cursorPosition> ();
			cursor.gameObject.AddComponent<Camera> ();
			cursor.transform.position = new Vector3 (0, 0, -10);
			cursor.obj = new GameObject ("Marker");
			new GameObject ("Body") { tag = "Player" }.AddComponent<Collider> ();
		});
		Input.mousePosition = new Vector3 (Screen.width / 2 + 20, Screen.height / 2, 0);
		Game.Do ("wait 0.1");
		Assert.True (Vector3.Distance (new Vector3 (0.2f, 0, -0.5f), cursor.obj.transform.position) < 0.001f);
		Input.mousePosition = new Vector3 (Screen.width / 2 - 20, Screen.height / 2, 0);
		// The mouse has moved to -0.2, but after the click the marker stays at 0.2, because set
		// freezes it.
		Game.Do ("click", "wait 0.1");
		Assert.True (cursor.set);
		Assert.True (Vector3.Distance (new Vector3 (0.2f, 0, -0.5f), cursor.obj.transform.position) < 0.001f);
	}

	[Fact]
	public void SpaceStageHasNoGravityAndSkipsOnceABodyIsOutOfRange ()
	{
		Game.Menu ();
		Game.Do ("press Menu stage_1x1");
		spaceDistance space = new GameObject ("Space").AddComponent<spaceDistance> ();
		space.fallGuy_1 = new GameObject ("Guy1").transform;
		space.fallGuy_2 = new GameObject ("Guy2").transform;
		space.spaceStation = new GameObject ("Station").transform;
		space.UI = GameObject.Find ("painCounter");
		Game.Do ("wait 0.1");
		Assert.Equal (Vector3.zero, Physics.gravity);
		Assert.False (Game.Shown ("winPanel"));
		// Moving Guy2 100 units up puts it out of range of the station.
		space.fallGuy_2.position = new Vector3 (0, 100, 0);
		Game.Do ("wait 0.1");
		Assert.True (Game.Shown ("winPanel"));
		Assert.True (Game.Get<ThrowScript> ("Stage").hasWon);
	}

	[Fact]
	public void ColorLerpBlendsToGreenAndBack ()
	{
		colorLerp glow = null;
		Game.Stage (() => {
			glow = new GameObject ("Glow").AddComponent<colorLerp> ();
			glow.sRend = glow.gameObject.AddComponent<SpriteRenderer> ();
		});
		// After 2.1 s the colour has blended fully to green. Setting lerp sends it back to white.
		Game.Do ("wait 2.1");
		Assert.Equal (Color.green, glow.sRend.color);
		glow.lerp = true;
		Game.Do ("wait 0.1");
		Assert.Equal (Color.white, glow.sRend.color);
	}

	[Fact]
	public void PlaySoundPlaysOnlyForAnF1 ()
	{
		playSound track = null;
		Game.Stage (() => {
			track = new GameObject ("Track").AddComponent<playSound> ();
			track.f1Sound = new AudioClip ();
		});
		Collider car = new GameObject ("Car").AddComponent<Collider> ();
		// An untagged collider plays nothing. Only a collider tagged F1 triggers the sound.
		track.SendMessage ("OnTriggerEnter", car);
		Assert.Empty (AudioSource.played);
		car.tag = "F1";
		track.SendMessage ("OnTriggerEnter", car);
		Assert.Equal (new[] { track.f1Sound }, AudioSource.played);
		Game.Do ("wait 2.1");
		// After 2.1 s the played flag has gone back to false.
		Assert.False (track.played);
	}
}
