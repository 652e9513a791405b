// The start: does the engine's part. It reads PlayerPrefs from playerprefs.json in the current
// folder, builds the assets and registers both scenes (Scenes), loads scene 0, then reads one
// command a line from standard input (Commands) until `quit`, the end of input or
// Application.Quit, and saves PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.Load("playerprefs.json");
		Scenes.Register();
		GooglePlayUtils.ActionAdvertisingIdLoaded += Commands.Callback;
		Engine.LoadLevel(0);
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try { Commands.Run(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message); }
		}
		PlayerPrefs.Save();
	}
}
