using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the game as the example does: a run of the app, typed commands, frames.</summary>
static class Game
{
	/// <summary>A new run at the menu, after its first frame; clean unless keep is set.</summary>
	public static CashScript Menu (bool keep = false, string store = "google")
	{
		if (!keep)
			PlayerPrefs.DeleteAll ();
		Host.NewRun ();
		Layouts.Boot (store);
		Host.Frame ();
		return Get<CashScript> ("Menu");
	}

	/// <summary>A bet round of scene 2 from a new run with 100 coins: the bet placed, and the player's
	/// turn started.</summary>
	public static void Round ()
	{
		Menu ();
		Do ("press Menu Bet_Lvl_1", "press Stage Position_1", "press Stage jumper", "wait 5");
	}

	/// <summary>A scene of the test's own objects, built and loaded as a layout is.</summary>
	public static void Stage (Action build)
	{
		Host.NewRun ();
		Host.Register (2, build);
		Host.Load (2);
		Host.Frame ();
	}

	public static void Do (params string[] commands)
	{
		foreach (string c in commands)
			Program.Run (c);
	}

	public static T Get<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static bool Shown (string name)
	{
		return Get<dfControl> (name).IsVisible;
	}

	public static string Output (params string[] commands)
	{
		TextWriter was = Console.Out;
		StringWriter text = new StringWriter ();
		Console.SetOut (text);
		try {
			Do (commands);
		} finally {
			Console.SetOut (was);
		}
		return text.ToString ();
	}
}
