// A stand-in for Unity's engine, not the engine: objects, components, transforms and behaviours,
// with the members the game's scripts call, doing their plain work outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) { bool x = a, y = b; return x && y ? ReferenceEquals(a, b) : x == y; }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && !this;
		public override int GetHashCode() => base.GetHashCode();

		internal object Copy() => MemberwiseClone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = Engine.Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var g in copy.Tree().ToList()) if (g.activeInHierarchy) Engine.Enable(g);
			return (Object)map[original];
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject g) Engine.Destroy(g);
			else if (obj is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
		}

		public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? ((Component)target).gameObject).transform.root.gameObject.keep = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep, asset;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parentT is null || transform.parentT.gameObject.activeInHierarchy);

		internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(t => t.gameObject.Tree()).Prepend(this);

		public void SetActive(bool value)
		{
			if (active == value) return;
			var before = Tree().Where(g => g.activeInHierarchy).ToHashSet();
			active = value;
			foreach (var g in Tree().ToList())
			{
				if (g.activeInHierarchy && !before.Contains(g)) Engine.Enable(g);
				else if (!g.activeInHierarchy && before.Contains(g)) Engine.Disable(g);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeInHierarchy) Engine.Enable(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToList()) Engine.Call(c, methodName, value);
		}

		/// <summary>
		/// Only the whole name is matched, unlike Unity, where a name with slashes is read as a
		/// path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// Only the parent's position is added, unlike Unity, whose world position also applies
			// the parents' rotation and scale.
			get => parentT is null ? localPosition : parentT.position + localPosition;
			set => localPosition = parentT is null ? value : value - parentT.position;
		}

		public Transform parent
		{
			get => parentT;
			set
			{
				var p = position;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
			}
		}

		internal Transform root => parentT is null ? this : parentT.root;
		internal Vector3 lossyScale => parentT is null ? localScale : Vector3.Scale(localScale, parentT.lossyScale);
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// The move is along world axes, unlike Unity's Translate, which by default moves along the
		/// object's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) => position += translation;
	}

	public class Behaviour : Component
	{
		internal bool awoken, started;
		/// <summary>
		/// This is a plain flag: turning it off or on calls no OnDisable or OnEnable, whereas Unity
		/// calls them for a behaviour on an active object.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.timers.Add(new Engine.Timer(this, methodName, Engine.time + time, false));

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(co);
			Engine.Step(co);
			return co;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class HideInInspector : Attribute { }
	public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
