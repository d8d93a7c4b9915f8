// A stand-in for Unity's engine, not the engine: the player loop, scenes, time, input, PlayerPrefs
// and Random. The host (example/) registers the scenes, starts one and steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Engine
	{
		internal record Timer(Component target, string method, double due, bool send);

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		internal static double time;
		static bool building;
		internal static int? pendingLevel;
		public static bool quit;

		public static IEnumerable<GameObject> Objects => objects.Where(g => g.activeInHierarchy);

		public static void AddScene(int index, string name, Action build) => scenes[index] = (name, build);
		internal static int SceneIndex(string name) => scenes.First(s => s.Value.name == name).Key;

		// Unity's start of the program: nothing left from before but what PlayerPrefs kept.
		public static void Start(int index)
		{
			foreach (var g in objects.Where(g => g.transform.parentT is null).ToList()) Destroy(g);
			timers.Clear();
			coroutines.Clear();
			time = 0;
			quit = false;
			pendingLevel = null;
			PlayerPrefs.Load();
			Load(index);
		}

		// Keeps a built object out of the scene, as a prefab asset that Instantiate copies.
		public static void Prefab(GameObject root)
		{
			foreach (var g in root.Tree()) { g.asset = true; objects.Remove(g); }
		}

		public static void Frame()
		{
			time += Time.deltaTime;
			var behaviours = objects.SelectMany(g => g.components).OfType<Behaviour>().ToList();
			foreach (var b in behaviours.Where(b => Live(b) && !b.started))
			{
				b.started = true;
				if (Call(b, "Start", null) is IEnumerator routine) ((MonoBehaviour)b).StartCoroutine(routine);
			}
			// Only Update is sent each frame; this loop sends no FixedUpdate or LateUpdate, which
			// Unity also calls.
			foreach (var b in behaviours) if (Live(b) && b.started) Call(b, "Update", null);
			foreach (var t in timers.Where(t => t.due <= time + 1e-6).ToList())
			{
				timers.Remove(t);
				if (!t.target) continue;
				if (!t.send) Call(t.target, t.method, null);
				else if (t.target.gameObject.activeInHierarchy) t.target.SendMessage(t.method, null);
			}
			foreach (var co in coroutines.ToList())
			{
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
				else if (co.wake <= time + 1e-6) Step(co);
			}
			GUI.labels.Clear();
			// OnGUI runs once a frame here, while Unity calls it once per GUI event, often several
			// times a frame.
			foreach (var b in behaviours) if (Live(b)) Call(b, "OnGUI", null);
			if (pendingLevel is int level) Load(level);
		}

		static bool Live(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

		static void Load(int index)
		{
			pendingLevel = null;
			foreach (var g in objects.Where(g => g.transform.parentT is null && !g.keep).ToList()) Destroy(g);
			Application.loadedLevel = index;
			building = true;
			scenes[index].build();
			building = false;
			foreach (var g in objects.ToList())
				foreach (var b in g.components.OfType<Behaviour>().ToList()) if (!b.awoken && g.activeInHierarchy) Enable(b);
		}

		internal static void Enable(GameObject g)
		{
			foreach (var c in g.components.ToList()) Enable(c);
		}

		internal static void Enable(Component c)
		{
			if (building || c.gameObject.asset || c is not Behaviour b) return;
			if (!b.awoken)
			{
				b.awoken = true;
				if (b is MonoBehaviour) Serialized(b, 0);
				Call(b, "Awake", null);
			}
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		internal static void Disable(GameObject g)
		{
			coroutines.RemoveAll(co => co.owner.gameObject == g);
			timers.RemoveAll(t => t.send && t.target.gameObject == g);
		}

		internal static void Destroy(GameObject g)
		{
			foreach (var child in g.transform.children.ToList()) Destroy(child.gameObject);
			g.transform.parentT?.children.Remove(g.transform);
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		internal static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { coroutines.Remove(co); return; }
			}
			catch (Exception e) { coroutines.Remove(co); Print(e); return; }
			co.wake = time + (co.routine.Current is WaitForSeconds w ? w.seconds : Time.deltaTime / 2);
		}

		// Calls a script's method by name, private ones too, as Unity calls its messages.
		internal static object Call(Component target, string name, object value)
		{
			for (var type = target.GetType(); type != typeof(Component); type = type.BaseType)
			{
				var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= (value == null ? 0 : 1));
				if (method == null) continue;
				try { return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value }); }
				catch (TargetInvocationException e) { Print(e.InnerException); return null; }
			}
			return null;
		}

		static void Print(Exception e) => Console.Error.WriteLine(e);

		// Unity's serializer leaves no serialized array, string or [Serializable] class null.
		static void Serialized(object o, int depth)
		{
			// Nesting deeper than 7 levels is left as it is here; Unity's serializer goes to a
			// depth of 10.
			if (depth > 7) return;
			// Only public fields are filled; Unity also serializes private fields marked
			// SerializeField.
			foreach (var f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.IsDefined(typeof(NonSerializedAttribute)) || f.DeclaringType.Assembly == typeof(Engine).Assembly) continue;
				var type = f.FieldType;
				var v = f.GetValue(o);
				if (v == null)
				{
					if (type == typeof(string)) v = "";
					else if (type.IsArray) v = Array.CreateInstance(type.GetElementType(), 0);
					else if (Serializable(type)) v = Activator.CreateInstance(type);
					else continue;
					f.SetValue(o, v);
				}
				if (Serializable(type)) Serialized(v, depth + 1);
				else if (v is Array a && Serializable(type.GetElementType()))
					foreach (var e in a) if (e != null) Serialized(e, depth + 1);
			}
		}

		static bool Serializable(Type t) => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null;

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localScale = source.transform.localScale;
			g.transform.rotation = source.transform.rotation;
			if (parent is not null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
			foreach (var c in source.components.Where(c => c is not Transform))
			{
				var copy = (Component)c.Copy();
				if (copy is Behaviour b) b.awoken = b.started = false;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children) Clone(child.gameObject, g.transform, map);
			if (parent is null) foreach (var c in map.Values.OfType<Component>().Where(c => c is not Transform).ToList()) Remap(c, map);
			return g;
		}

		// Points a copy's references to the original's own parts at the copy's, copying arrays and [Serializable] classes.
		static void Remap(object o, Dictionary<object, object> map)
		{
			for (var type = o.GetType(); type != typeof(Object) && type != typeof(object); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(o) is object v) f.SetValue(o, Copied(v, map));
		}

		static object Copied(object v, Dictionary<object, object> map)
		{
			if (v is Object) return map.TryGetValue(v, out var m) ? m : v;
			if (v is Array a)
			{
				var copy = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < a.Length; i++) copy.SetValue(a.GetValue(i) is object e ? Copied(e, map) : null, i);
				return copy;
			}
			if (!Serializable(v.GetType())) return v;
			var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			Remap(clone, map);
			return clone;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		/// <summary>
		/// An unregistered name throws here, from First, where Unity logs an error and loads
		/// nothing.
		/// </summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = Engine.SceneIndex(name);
		public static void Quit() { PlayerPrefs.Save(); Engine.quit = true; }
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 1/30 s, so each frame advances time by the same step; Unity measures each frame.
		/// </summary>
		public static float deltaTime => 1f / 30;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 x 720, where Unity reports the real window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	/// <summary>
	/// Only two of Unity's five phases; no touch ever reads as ended.
	/// </summary>
	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host one frame at a time.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static string keyUp;

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// Only button 0 can read as pressed, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
		public static bool GetKeyUp(string name) => keyUp == name;
	}

	// Kept in the file named by the environment variable PLAYERPREFS_PATH, else in the user's local data folder.
	public static class PlayerPrefs
	{
		class Prefs { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
		static Prefs prefs;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p != ""
			? p : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VegasSlots", "PlayerPrefs.json");

		internal static void Load() => prefs = File.Exists(Path) ? JsonSerializer.Deserialize<Prefs>(File.ReadAllText(Path)) : new Prefs();
		static Prefs Current { get { if (prefs == null) Load(); return prefs; } }

		public static bool HasKey(string key) => Current.ints.ContainsKey(key) || Current.strings.ContainsKey(key);
		public static int GetInt(string key) => Current.ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) { Current.strings.Remove(key); Current.ints[key] = value; }
		public static string GetString(string key) => Current.strings.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) { Current.ints.Remove(key); Current.strings[key] = value; }

		public static void Save()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
			File.WriteAllText(Path, JsonSerializer.Serialize(Current));
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) => random = new System.Random(seed);
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
		/// <summary>
		/// Always below 1, from NextDouble, while Unity's value can be exactly 1.
		/// </summary>
		public static float value => (float)random.NextDouble();
	}
}
