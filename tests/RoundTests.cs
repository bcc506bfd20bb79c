/*
 * Plays bet rounds in scene 2 and stage runs. Here "click" drops one of the player's balls, "land"
 * ends a ball's fall on a named object, and "wait" advances frames by seconds. Game.Round bets 50
 * of the 100 coins and starts the player's turn. Gambler.isCPU marks whose turn it is. Static
 * flags on ThrowScript and stageManager, together with saved PlayerPrefs, carry the results the
 * tests check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// Each access finds the object again, so it reads the current scene's instance.
	/// </summary>
	static BallControls Player { get { return Game.Get<BallControls> ("Side"); } }

	static BallControls Cpu { get { return Game.Get<BallControls> ("CpuSide"); } }

	/// <summary>
	/// Balls are dropped and landed one at a time, so none is in the air when the next is clicked.
	/// </summary>
	static void Drop (int balls, string target)
	{
		for (int i = 0; i < balls; i++)
			Game.Do ("click", "land " + target);
	}

	/// <summary>
	/// The player has not started at 3.8 s after jumper but has by 4.1 s. The long start panel is
	/// fading by 5.6 s.
	/// </summary>
	[Fact]
	public void StartSequenceShowsThePositionsThenLetsThePlayerDrop ()
	{
		Game.Menu ();
		Game.Do ("press Menu Bet_Lvl_1", "press Stage Position_1");
		Assert.True (Game.Shown ("startingLongPanel"));
		Game.Do ("press Stage jumper", "wait 3.8");
		Assert.False (Player.hasStarted);
		Assert.True (Game.Shown ("firstButton") && Game.Shown ("startPanel"));
		Game.Do ("wait 0.3");
		Assert.True (Player.hasStarted);
		Assert.False (Game.Shown ("startPanel") || Gambler.isCPU);
		Game.Do ("wait 1.5");
		Assert.True (Game.Get<dfPanel> ("startingLongPanel").Opacity < 1);
	}

	/// <summary>
	/// EndStart is printed between 2.9 and 3.1 seconds after jumper.
	/// </summary>
	[Fact]
	public void CpuPicksItsPositionThreeSecondsAfterTheStart ()
	{
		Game.Menu ();
		Game.Do ("press Menu Bet_Lvl_1", "press Stage Position_2", "press Stage jumper");
		Assert.DoesNotContain ("EndStart\n", Game.Output ("wait 2.9"));
		Assert.Contains ("EndStart\n", Game.Output ("wait 0.2"));
		Game.Do ("wait 2");
		Assert.False (Game.Shown ("firstButton"));
	}

	/// <summary>
	/// A click before the start spends no ball, leaving 12. After the start, 13 clicks spend only
	/// 12, the count stops at 0, and 12 balls exist in the scene.
	/// </summary>
	[Fact]
	public void ClicksDropBallsOnlyAfterTheStartAndWhileBallsRemain ()
	{
		Game.Menu ();
		Game.Do ("press Menu Bet_Lvl_1", "click");
		Assert.Equal (12, Player.spawnedAmmount);
		Game.Do ("press Stage Position_1", "press Stage jumper", "wait 5");
		for (int i = 0; i < 13; i++)
			Game.Do ("click");
		Assert.Equal (0, Player.spawnedAmmount);
		Assert.Equal ("0", Player.ballsLabel.Text);
		Assert.Equal (12, Host.Scene.Count (g => g.tag == "Ball"));
	}

	/// <summary>
	/// The player gets 12 balls in stage_1x3 and 10 in stage_1x4, while the CPU gets 10 in both.
	/// </summary>
	[Theory]
	[InlineData ("stage_1x3", 12)]
	[InlineData ("stage_1x4", 10)]
	public void ExtraBallsOnlyInScenesTwoToFour (string stage, int balls)
	{
		Game.Menu ();
		Game.Do ("press Menu " + stage);
		Assert.Equal (balls, Player.spawnedAmmount);
		Assert.Equal (10, Cpu.spawnedAmmount);
	}

	/// <summary>
	/// Bucket60 adds 60 points. Only two of the four landings count as caught. The points label
	/// starts fading by 1.1 s and is hidden by 2.1 s.
	/// </summary>
	[Fact]
	public void BucketsScoreAndShowTheirPointsTheFloorCatchesTheBandBouncesTheRimClanks ()
	{
		Game.Round ();
		Game.Do ("click", "land Bucket60", "click", "land Floor", "click", "land Band", "land BucketHit");
		Assert.Equal (60, PlayerPrefs.GetInt ("Player1_Points"));
		Assert.Equal ("60", Player.scoreLabel.Text);
		Assert.Equal (2, Player.caughtAmmount);
		Assert.True (Game.Shown ("Bucket60.PointsLabel"));
		Assert.Contains ("Bounce", Game.Get<Animator> ("Band.anim").triggers);
		Assert.True (Game.Get<AudioSource> ("Band.aSource").isPlaying && Player.aSource.isPlaying);
		Bucket_Trigger bucket = Game.Get<Bucket_Trigger> ("Bucket60");
		Game.Do ("wait 1.1");
		Assert.Equal (dfTweenState.Playing, bucket.BVec3_2.State);
		Assert.True (bucket.PointsLabel.Opacity < 1);
		Game.Do ("wait 1");
		Assert.False (bucket.PointsLabel.IsVisible);
	}

	/// <summary>
	/// Each drag puts two moving touches into one frame. The second drag within half a second
	/// leaves the velocity at (-200, 200), and a drag after 0.5 s adds the push again, giving
	/// (-400, 400).
	/// </summary>
	[Fact]
	public void TwoFingerDragPushesAFallingBallOncePerHalfSecond ()
	{
		Game.Round ();
		Game.Do ("click", "wait 0.1");
		Rigidbody2D ball = Host.Scene.First (g => g.tag == "Ball").GetComponent<Rigidbody2D> ();
		void Drag ()
		{
			Input.touches.Add (new Touch { phase = TouchPhase.Moved });
			Input.touches.Add (new Touch { phase = TouchPhase.Moved });
			Host.Frame ();
		}
		Drag ();
		Drag ();
		Assert.Equal (new Vector2 (-200, 200), ball.velocity);
		Game.Do ("wait 0.5");
		Drag ();
		Assert.Equal (new Vector2 (-400, 400), ball.velocity);
	}

	/// <summary>
	/// A win returns twice the 50 stake on top of the 50 left, so 50 + 100 = 150. When both sides
	/// score nothing on the floor, the player's points are not higher, so cash stays 50 and the
	/// game-over panel shows.
	/// </summary>
	[Theory]
	[InlineData ("Bucket100", "CpuBucket40", 150)]
	[InlineData ("Floor", "CpuFloor", 50)]
	public void CpuTakesItsTurnThenOnlyHigherPointsWinTwiceTheStake (string mine, string cpus, int cash)
	{
		Game.Round ();
		Drop (12, mine);
		Game.Do ("wait 4.1");
		Assert.True (Gambler.isCPU);
		for (int i = 0; i < 10; i++)
			Game.Do ("wait 1", "land " + cpus);
		Game.Do ("wait 1");
		Assert.Equal (cash, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (cash > 50, Game.Shown ("winPanel"));
		Assert.Equal (cash == 50, Game.Get<dfPanel> ("goPanel").Opacity > 0);
		Game.Do ("press Stage MainMenu");
		Assert.True (Game.Shown ("tierPanel_1"));
		Assert.Equal (cash.ToString ("D9"), Game.Get<dfLabel> ("cashLabel").Text);
	}

	/// <summary>
	/// With one ball still in the air after 5 s, the turn does not pass. Once it lands, the CPU's
	/// turn starts and spends all 10 balls, so 12 + 10 = 22 balls exist. Since no CPU ball ever
	/// lands, no result panel shows.
	/// </summary>
	[Fact]
	public void TurnPassesOnlyOnceEveryBallIsCaughtAndTheCpuStopsAtZero ()
	{
		Game.Round ();
		Drop (11, "Bucket40");
		Game.Do ("click", "wait 5");
		Assert.False (Gambler.isCPU);
		Game.Do ("land Floor", "wait 4.1");
		Assert.True (Gambler.isCPU);
		Game.Do ("wait 15");
		Assert.Equal (0, Cpu.spawnedAmmount);
		Assert.Equal (22, Host.Scene.Count (g => g.tag == "Ball"));
		Assert.False (Game.Shown ("winPanel") || Game.Shown ("goPanel"));
	}

	/// <summary>
	/// The record of 300 is saved and shown, and the unlocked level and position are announced.
	/// Back at the menu, stage 1 and its third position are enabled, while stage 2 stays locked.
	/// </summary>
	[Fact]
	public void SkipEndsTheStageSavesTheRecordAndProgressForTheMenu ()
	{
		Game.Menu ();
		Game.Do ("press Menu setPosition_1", "press Menu stage_1x1", "hit Head 10", "hit Chest 50", "press Stage skipLevel", "wait 0.1");
		Assert.True (Game.Shown ("winPanel") && Game.Shown ("recordStar"));
		Assert.Equal (300, PlayerPrefs.GetInt ("highScore"));
		Assert.Equal ("300", Game.Get<dfLabel> ("goalCounter").Text);
		Assert.Contains (Game.Get<stageManager> ("Stage").winSound, AudioSource.played);
		Assert.True (Game.Shown ("newLevelLabel") && Game.Shown ("newPositionLabel"));
		Game.Do ("press Stage restart");
		stages levels = Game.Get<stages> ("Menu");
		Assert.True (levels.spriteButtons [0].IsEnabled && levels.scene1_PosButtons [2].IsEnabled);
		Assert.False (levels.spriteButtons [1].IsEnabled);
		Assert.True (Game.Shown ("tierPanel_1"));
		Game.Do ("press Menu stage_1x1", "key N");
		Assert.Equal (3, Application.loadedLevel);
	}

	/// <summary>
	/// 99 pain changes nothing. 100 finishes stage 1 with no position opened, 200 opens position 1,
	/// and 300 opens position 2.
	/// </summary>
	[Theory]
	[InlineData (99, 0, 0)]
	[InlineData (100, 1, 0)]
	[InlineData (200, 1, 1)]
	[InlineData (300, 1, 2)]
	public void StageGoalsFinishTheStageAndOpenItsPositions (int pain, int stage, int position)
	{
		Game.Menu ();
		Game.Do ("press Menu stage_1x1");
		ThrowScript.addPain (pain);
		Game.Do ("press Stage skipLevel");
		Assert.Equal (stage, PlayerPrefs.GetInt ("stageIs"));
		Assert.Equal (position, PlayerPrefs.GetInt ("Level_Position_1"));
		Assert.Equal (stage == 1, stageManager.haveFinishedStage);
		Assert.Equal (position > 0, stageManager.newPositionUnlocked);
	}

	/// <summary>
	/// A score equal to the saved 300 still earns the record star. Saved progress of stage 3 and
	/// position 2 is not lowered, and no new position is flagged.
	/// </summary>
	[Fact]
	public void AnEqualRecordIsSavedAndProgressNeverGoesDown ()
	{
		Game.Menu ();
		PlayerPrefs.SetInt ("highScore", 300);
		PlayerPrefs.SetInt ("stageIs", 3);
		PlayerPrefs.SetInt ("Level_Position_2", 2);
		Game.Do ("press Menu stage_1x2");
		ThrowScript.addPain (300);
		Game.Do ("press Stage skipLevel");
		Assert.True (Game.Shown ("recordStar"));
		Assert.Equal (3, PlayerPrefs.GetInt ("stageIs"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Level_Position_2"));
		Assert.False (stageManager.newPositionUnlocked);
	}
}
