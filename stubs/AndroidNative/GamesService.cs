// Stand-in for the Android plug-in's games service (SA_Singleton, GooglePlayConnection,
// GPConnectionState, GooglePlayManager and its player). A plain sign-in stand-in: Connect signs in
// this machine's user at once, and scores and achievements are kept in memory and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Instance finds the T in the scene, or creates an object named after T that outlives scene loads.</summary>
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null || instance.destroyed)
			{
				instance = FindObjectOfType<T>();
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
					DontDestroyOnLoad(instance.gameObject);
				}
			}
			return instance;
		}
	}

	public static bool IsDestroyed { get { return instance != null && instance.destroyed; } }
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;
	public static Action ActionPlayerConnected = delegate { };
	public static Action ActionPlayerDisconnected = delegate { };

	public void Connect()
	{
		SA_Singleton<GooglePlayManager>.Instance.player = new GooglePlayer { name = Environment.UserName, icon = new Texture2D(96, 96) { name = "PlayerIcon" } };
		State = GPConnectionState.STATE_CONNECTED;
		Console.WriteLine("Games service: signed in as " + Environment.UserName);
		ActionPlayerConnected();
	}

	public void Disconnect()
	{
		State = GPConnectionState.STATE_DISCONNECTED;
		Console.WriteLine("Games service: signed out");
		ActionPlayerDisconnected();
	}
}

public class GooglePlayer
{
	public string name;
	public Texture2D icon;
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public GooglePlayer player;
	internal readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long>();
	internal readonly SortedSet<string> achievements = new SortedSet<string>();

	/// <summary>Keeps the best score of each leaderboard.</summary>
	public void SubmitScoreById(string leaderboardId, long score)
	{
		if (!scores.TryGetValue(leaderboardId, out long best) || score > best)
			scores[leaderboardId] = score;
	}

	public void UnlockAchievementById(string achievementId)
	{
		achievements.Add(achievementId);
	}

	public void ShowLeaderBoardsUI()
	{
		Console.WriteLine("Leaderboards:");
		foreach (KeyValuePair<string, long> score in scores)
			Console.WriteLine("  " + score.Key + ": " + score.Value);
	}

	public void ShowAchievementsUI()
	{
		Console.WriteLine("Achievements:");
		foreach (string achievement in achievements)
			Console.WriteLine("  " + achievement);
	}
}
