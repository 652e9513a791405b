// Stand-in for the game engine's player loop and scene loading. Not an engine API: the start
// (example/) drives it. It builds scenes with registered builders, keeps assets and
// DontDestroyOnLoad objects apart, runs Awake, Start, FixedUpdate, Update and OnDestroy, and
// copies objects for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> kept = new List<GameObject>();
		internal static bool building;
		internal static int loadedLevel;
		internal static int pendingLevel = -1;
		private static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

		/// <summary>Unscaled length of one frame, in seconds.</summary>
		public static float frameTime = 0.02f;

		/// <summary>Set by Application.Quit.</summary>
		public static bool quitRequested;

		public static void RegisterScene(int index, Action build)
		{
			builders[index] = build;
		}

		/// <summary>Takes an object and its children out of every scene: found by nothing, sent nothing.</summary>
		public static GameObject Asset(GameObject gameObject)
		{
			foreach (GameObject g in Tree(gameObject)) scene.Remove(g);
			return gameObject;
		}

		/// <summary>Unloads the loaded scene, but for DontDestroyOnLoad objects, and builds scene index.</summary>
		public static void LoadLevel(int index)
		{
			foreach (MonoBehaviour behaviour in Behaviours(scene))
				if (behaviour.awoken) Call(behaviour, "OnDestroy");
			foreach (GameObject g in scene)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			scene.Clear();
			loadedLevel = index;
			building = true;
			try { builders[index](); }
			finally { building = false; }
			foreach (GameObject root in scene.Where(g => g.transform.parent == null).ToList())
				Awake(root);
			Start();
		}

		public static void Frame()
		{
			Start();
			IEnumerable<MonoBehaviour> behaviours = Behaviours(Active());
			if (Time.timeScale > 0)
				foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && Runs(b)))
					Call(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && Runs(b)))
				Call(behaviour, "Update");
			Input.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
		}

		/// <summary>Awake, where it is still due, and Start for each running behaviour that has not started.</summary>
		private static void Start()
		{
			foreach (MonoBehaviour behaviour in Behaviours(Active()).Where(Runs))
			{
				if (!behaviour.awoken) { behaviour.awoken = true; Call(behaviour, "Awake"); }
				if (Runs(behaviour) && !behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
			}
		}

		public static void Press(KeyCode key) { Input.keys.Add(key); }
		public static void Touch(float deltaX) { Input.touch = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(deltaX, 0) }; }
		public static void Mouse(float deltaX) { Input.mouseX = deltaX; }
		public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

		/// <summary>The active objects of the loaded scene and the DontDestroyOnLoad ones.</summary>
		public static IEnumerable<GameObject> Active()
		{
			return scene.Concat(kept).Where(g => g.activeInHierarchy).ToList();
		}

		private static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed;
		}

		private static IEnumerable<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects)
		{
			return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			return new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));
		}

		internal static void Keep(GameObject root)
		{
			foreach (GameObject g in Tree(root).ToList())
				if (scene.Remove(g)) kept.Add(g);
		}

		internal static void Awake(GameObject root)
		{
			foreach (MonoBehaviour behaviour in Behaviours(Tree(root)))
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
		}

		/// <summary>Calls a method by name, private ones and those of base classes included.</summary>
		internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
		{
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				if (method == null) continue;
				try { method.Invoke(behaviour, args); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
				return;
			}
		}

		/// <summary>
		/// Copies an object with its children and components. Fields are copied one by one,
		/// [Serializable] classes by value, and references into the original's own hierarchy are
		/// pointed at the copy's.
		/// </summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			building = true;
			try
			{
				GameObject copy = CopyTree(original, null, map);
				copy.name = original.name + "(Clone)";
				foreach (KeyValuePair<object, object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, map);
				return copy;
			}
			finally { building = false; }
		}

		private static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
				map[component] = copy.AddComponent(component.GetType());
			foreach (Transform child in original.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		private static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component) && type != typeof(object); type = type.BaseType)
				if (type != typeof(MonoBehaviour))
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(to, CopyValue(field.GetValue(from), map));
		}

		private static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value is Object)
				return map.TryGetValue(value, out object copy) ? copy : value;
			if (value is Array array)
			{
				Array copyArray = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++) copyArray.SetValue(CopyValue(array.GetValue(i), map), i);
				return copyArray;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copyList = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copyList.Add(CopyValue(item, map));
				return copyList;
			}
			if (value != null && value.GetType().IsClass && !(value is string) && !(value is Delegate)
				&& value.GetType().IsDefined(typeof(SerializableAttribute), false))
			{
				object copyObject = Activator.CreateInstance(value.GetType(), true);
				CopyFields(value, copyObject, map);
				return copyObject;
			}
			return value;
		}
	}
}
