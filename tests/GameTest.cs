using System;
using System.Globalization;
using System.IO;
using SIS;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with no PlayerPrefs, nothing bought and the start's assets built anew.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		// Fixes number formats, so funds read as 1,234 and distances as 2.50 km on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.DeleteAll();
		DBManager.purchased.Clear();
		Manager.scores.Clear();
		Manager.achievements.Clear();
		Engine.quitRequested = false;
		Engine.Tilt(0);
		Scenes.Register();
	}

	protected static GooglePlayManager Manager { get { return SA_Singleton<GooglePlayManager>.Instance; } }
	protected static MainMenuCSharp Menu { get { return Find<MainMenuCSharp>(); } }
	protected static GameManager Game { get { return Find<GameManager>(); } }
	protected static VehicleControl Vehicle { get { return GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>(); } }
	protected static int Funds { get { return DBManager.GetFunds("MyMoney"); } }

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static void Load(int level)
	{
		Engine.LoadLevel(level);
	}

	/// <summary>Loads the ride in mode 1 to 5 and taps to start.</summary>
	protected static void Ride(int mode)
	{
		PlayerPrefs.SetInt("GameMode", mode);
		Load(1);
		Run("GameManager.GameStart");
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Commands.Run(command);
	}

	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// The finally restores the console even when the action throws.
		try { action(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}
}
