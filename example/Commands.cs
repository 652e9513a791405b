// The start's commands, one a line: taps on the scripts' public methods, keys, touches, the
// mouse axis, tilt, frames, collisions, the platform's messages, and what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one input line into an action: a known verb is handled by the switch, and any other first
/// word is tried as Type.Method on an active component.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		// Null separators split on any whitespace and empty entries are dropped, so "  key   Space
		// " gives key and Space, and a blank line does nothing.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string argument = words.Length > 1 ? words[1] : null;
		float number;
		switch (words[0])
		{
			case "key":
				// Enum.TryParse is case-sensitive here, so "Space" works and "space" fails; a
				// missing argument fails too.
				if (Enum.TryParse(argument, out KeyCode key)) Engine.Press(key);
				else Console.WriteLine("no such key: " + argument);
				return;
			case "touch":
				// Touch, mouse and tilt only set input and run no frame; the next Engine.Frame
				// reads it and then calls Input.Clear.
				if (Number(argument, out number)) Engine.Touch(number);
				return;
			case "mouse":
				if (Number(argument, out number)) Engine.Mouse(number);
				return;
			case "tilt":
				if (Number(argument, out number)) Engine.Tilt(number);
				return;
			case "frames":
				if (Number(argument, out number))
					for (int i = 0; i < (int)number; i++) Engine.Frame();
				return;
			case "collide":
				Collide(argument);
				return;
			case "message":
				Message(words.Skip(1).ToArray());
				return;
			case "show":
				Show();
				return;
			case "prefs":
				foreach (var pref in PlayerPrefs.All()) Console.WriteLine(pref.Key + " = " + pref.Value);
				return;
		}
		Tap(words[0], argument);
	}

	private static bool Number(string text, out float number)
	{
		// The invariant culture makes "0.5" parse the same everywhere; a missing argument fails
		// and prints "not a number: ".
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return true;
		Console.WriteLine("not a number: " + text);
		return false;
	}

	/// <summary>Calls a public method of the active component of that type, then runs one frame.</summary>
	private static void Tap(string command, string argument)
	{
		// Exactly one dot is required, so only types without a namespace can be named.
		string[] parts = command.Split('.');
		Type type = parts.Length == 2 ? typeof(GameManager).Assembly.GetType(parts[0]) : null;
		if (type == null || !typeof(Component).IsAssignableFrom(type))
		{
			Console.WriteLine("unknown command or component: " + command);
			return;
		}
		// The first active object in Engine.Active order that has the component is used.
		Component component = Engine.Active().Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
		// Inherited public methods count too; among overloads, the first one with at most one
		// parameter that reflection returns is taken.
		MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
			.FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length <= 1);
		if (component == null || method == null)
		{
			Console.WriteLine(component == null ? "no active " + parts[0] : "no method " + command);
			return;
		}
		object[] args = new object[method.GetParameters().Length];
		if (args.Length == 1)
		{
			Type parameter = method.GetParameters()[0].ParameterType;
			// A delegate parameter gets Callback, so a result reported through a callback is
			// printed.
			if (typeof(Delegate).IsAssignableFrom(parameter))
				args[0] = Delegate.CreateDelegate(parameter, typeof(Commands).GetMethod(nameof(Callback)));
			else
			{
				// For a value-type parameter, a missing or malformed argument ends in the catch
				// and nothing is called; "2.5" becomes a float 2.5.
				try { args[0] = Convert.ChangeType(argument, parameter, CultureInfo.InvariantCulture); }
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
				{
					Console.WriteLine(command + " takes a " + parameter.Name + ", not '" + argument + "'");
					return;
				}
			}
		}
		// Rethrowing the inner exception with its stack lets Program's loop report the script's
		// own exception rather than the reflection wrapper.
		try { method.Invoke(component, args); }
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		// A frame follows every successful call, so Update reactions and any pending level load
		// happen before the next command.
		Engine.Frame();
	}

	/// <summary>The callback the start hands to a method that takes one: it prints what it gets.</summary>
	public static void Callback(object result)
	{
		// Prints the runtime type name and each public field as name=value, such as succeeded, id
		// and isLimitAdTrackingEnabled of GP_AdvertisingIdLoadResult.
		Console.WriteLine("callback: " + result.GetType().Name + " "
			+ string.Join(", ", result.GetType().GetFields().Select(f => f.Name + "=" + f.GetValue(result))));
	}

	private static void Collide(string name)
	{
		GameObject target = GameObject.Find(name ?? "");
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (target == null || player == null)
		{
			Console.WriteLine(target == null ? "no active object " + name : "no player vehicle");
			return;
		}
		// The target gets OnCollisionEnter with the player's collider, as on contact; no frame is
		// run after it.
		target.SendMessage("OnCollisionEnter", new Collision { collider = player.GetComponent<Collider>() });
	}

	/// <summary>Sends what the platform would: message OBJECT METHOD ARGUMENT.</summary>
	private static void Message(string[] words)
	{
		// Exactly three words are required, so the string argument cannot contain spaces.
		GameObject target = words.Length == 3 ? GameObject.Find(words[0]) : null;
		if (target == null)
			Console.WriteLine(words.Length == 3 ? "no active object " + words[0] : "message takes OBJECT METHOD ARGUMENT");
		else
			target.SendMessage(words[1], words[2]);
	}

	private static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
			+ ", quality " + QualitySettings.GetQualityLevel());
		GameObject[] active = Engine.Active().ToArray();
		// Panels are children of the first active Canvas that have no Graphic and no Selectable;
		// with no active Canvas, the matching root objects are listed instead.
		Transform canvas = active.Where(g => g.name == "Canvas").Select(g => g.transform).FirstOrDefault();
		Console.WriteLine("panels: " + string.Join(", ", active
			.Where(g => g.transform.parent == canvas && g.GetComponent<Graphic>() == null && g.GetComponent<Selectable>() == null)
			.Select(g => g.name)));
		foreach (GameObject g in active)
		{
			Text text = g.GetComponent<Text>();
			// Text inside a Toggle is skipped; the toggle's own line reports it as on or off.
			if (text != null && (g.transform.parent == null || g.transform.parent.GetComponent<Toggle>() == null))
				Console.WriteLine("  text " + g.name + ": " + text.text.Replace("\n", " / "));
			Toggle toggle = g.GetComponent<Toggle>();
			if (toggle != null) Console.WriteLine("  toggle " + g.name + ": " + (toggle.isOn ? "on" : "off"));
			Slider slider = g.GetComponent<Slider>();
			if (slider != null) Console.WriteLine("  slider " + g.name + ": " + slider.value.ToString("F2"));
			Button button = g.GetComponent<Button>();
			if (button != null) Console.WriteLine("  button " + g.name + (button.interactable ? "" : " (greyed)"));
		}
		VehicleControl vehicle = active.Where(g => g.tag == "Player").Select(g => g.GetComponent<VehicleControl>()).FirstOrDefault(v => v != null);
		if (vehicle != null)
			Console.WriteLine("vehicle " + vehicle.name + ": speed " + vehicle.speed.ToString("F1") + " km/h, gear " + vehicle.currentGear
				+ ", position " + vehicle.transform.position);
		Camera camera = Camera.main;
		if (camera != null)
			Console.WriteLine("camera: position " + camera.transform.position + ", rotation " + camera.transform.rotation.eulerAngles
				+ ", field of view " + camera.fieldOfView.ToString("F1"));
	}
}
