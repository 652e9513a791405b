// Stand-in for the game engine's services and plain components (UnityEngine: Time, Input,
// Debug, Application, PlayerPrefs, QualitySettings, AudioListener, Camera, AudioSource,
// Collision, Collider, Texture, Texture2D, Sprite, Material, GUISkin, CanvasGroup). Nothing is
// drawn or played: these keep the values the scripts set, and print what they would show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>The frame time scaled by timeScale.</summary>
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	public enum KeyCode { C, Escape }

	public enum TouchPhase { Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	/// <summary>Key downs, the touch and the mouse axis last one frame; the tilt stays until changed.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch? touch;
		internal static float mouseX;

		public static Vector3 acceleration { get; internal set; }
		public static int touchCount { get { return touch == null ? 0 : 1; } }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// The index is not read and every call gives the one touch; with no touch, Value throws
		/// InvalidOperationException, while Unity returns the touch at that index.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }
		/// <summary>
		/// Every axis but Mouse X reads 0 here, while Unity reads the input that axis is set up
		/// for.
		/// </summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }

		internal static void Clear()
		{
			keys.Clear();
			touch = null;
			mouseX = 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		/// <summary>Loads the scene after the current frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void Quit() { Engine.quitRequested = true; }
	}

	/// <summary>Kept in memory; Load and Save read and write one JSON file.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		private static string file;

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }

		public static IEnumerable<KeyValuePair<string, object>> All() { return prefs.OrderBy(p => p.Key, StringComparer.Ordinal); }

		public static void Load(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			Stored stored = JsonSerializer.Deserialize<Stored>(File.ReadAllText(path));
			foreach (var p in stored.ints) prefs[p.Key] = p.Value;
			foreach (var p in stored.floats) prefs[p.Key] = p.Value;
			foreach (var p in stored.strings) prefs[p.Key] = p.Value;
		}

		public static void Save()
		{
			if (file == null) return;
			Stored stored = new Stored
			{
				ints = prefs.Where(p => p.Value is int).ToDictionary(p => p.Key, p => (int)p.Value),
				floats = prefs.Where(p => p.Value is float).ToDictionary(p => p.Key, p => (float)p.Value),
				strings = prefs.Where(p => p.Value is string).ToDictionary(p => p.Key, p => (string)p.Value),
			};
			File.WriteAllText(file, JsonSerializer.Serialize(stored));
		}

		private class Stored
		{
			public Dictionary<string, int> ints { get; set; }
			public Dictionary<string, float> floats { get; set; }
			public Dictionary<string, string> strings { get; set; }
		}
	}

	public static class QualitySettings
	{
		private static int level;

		/// <summary>
		/// Only stores the index and never reads applyExpensiveChanges; Unity also applies that
		/// level's settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.Active().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public enum TextAnchor { UpperCenter, LowerCenter }

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			// rect, pivot and pixelsPerUnit are not read, and the sprite takes the texture's name,
			// while Unity builds the sprite from that part of the texture.
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class GUISkin : Object
	{
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}
}
