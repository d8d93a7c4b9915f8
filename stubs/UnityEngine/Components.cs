// A stand-in for Unity's engine, not the engine: cameras, picking, and what would be drawn, animated or
// heard, kept as state. Nothing is drawn and no sound is made.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// Orthographic, looking along +z, filling the 1280 x 720 screen.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

		float PixelsPerUnit => Screen.height / (2 * orthographicSize);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			var c = transform.position;
			return new Vector3(c.x + (s.x - Screen.width / 2f) / PixelsPerUnit, c.y + (s.y - Screen.height / 2f) / PixelsPerUnit, c.z + s.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
		public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward);
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
	public class Collider2D : Component { public bool enabled = true; }
	public class BoxCollider2D : Collider2D { public Vector2 size = Vector2.one; }

	public static class Physics
	{
		// The nearest enabled box on an active object that the ray, cast along +z, meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float best = float.MaxValue;
			foreach (var c in Engine.Objects.SelectMany(g => g.components).OfType<BoxCollider>().Where(c => c.enabled))
			{
				var p = c.transform.position;
				var half = Vector3.Scale(c.size, c.transform.lossyScale) / 2;
				float distance = p.z - half.z - ray.origin.z;
				if (Holds(c, c.size, ray.origin) && distance >= 0 && distance <= maxDistance && distance < best)
				{
					best = distance;
					hitInfo = new RaycastHit { transform = c.transform, collider = c };
				}
			}
			return hitInfo.collider is not null;
		}

		// Whether the box of this size, scaled and at the collider's position, holds the point in x and y.
		internal static bool Holds(Component c, Vector3 size, Vector3 point)
		{
			var p = c.transform.position;
			var half = Vector3.Scale(size, c.transform.lossyScale) / 2;
			return Math.Abs(point.x - p.x) <= half.x && Math.Abs(point.y - p.y) <= half.y;
		}
	}

	public static class Physics2D
	{
		// The front-most (lowest z) enabled box on an active object that holds the point.
		public static Collider2D OverlapPoint(Vector2 point) => Engine.Objects.SelectMany(g => g.components).OfType<BoxCollider2D>()
			.Where(c => c.enabled && Physics.Holds(c, c.size, point))
			.OrderBy(c => c.transform.position.z).FirstOrDefault();
	}

	public class Sprite : Object
	{
		public Vector2 size;
		public Sprite(string name, float width = 1, float height = 1) { this.name = name; size = new Vector2(width, height); }
	}

	public class Texture : Object { }
	public class Shader : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Material(Shader shader) { }
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material { get => shared ??= new Material(null); set => shared = value; }
		public Material sharedMaterial { get => shared; set => shared = value; }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public Bounds bounds => new Bounds { center = transform.position, extents = sprite ? Vector3.Scale(sprite.size, transform.lossyScale) / 2 : Vector3.zero };
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public float width;
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public void SetWidth(float start, float end) => width = start;
	}

	public class TextMesh : Component { public string text = ""; }

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool enableEmission = true;
		public void Play() { }
	}

	// Plays the clip that the scene gave a trigger; when its length has passed it sends the clip's event
	// function to the object, as an animation event does. The clip named "" plays on each enable.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, (float length, string function)> clips = new Dictionary<string, (float, string)>();
		public string state = "";

		public void AddClip(string trigger, float length, string function = null) => clips[trigger] = (length, function);

		public void SetTrigger(string name)
		{
			if (!gameObject.activeInHierarchy || !clips.TryGetValue(name, out var clip)) return;
			state = name;
			if (clip.function != null) Engine.timers.Add(new Engine.Timer(this, clip.function, Engine.time + clip.length, true));
		}

		void OnEnable() => SetTrigger("");
	}

	public class AnimationState
	{
		public string name;
		public static implicit operator bool(AnimationState s) => s is not null;
	}

	public class Animation : Behaviour
	{
		readonly List<string> clips = new List<string>();
		public string playing = "";
		public void AddClip(string name) => clips.Add(name);
		public AnimationState this[string name] => clips.Contains(name) ? new AnimationState { name = name } : null;
		public bool Play(string animation) { playing = animation; return clips.Contains(animation); }
	}

	public class AudioClip : Object { }
	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, spatialBlend = 1;
		public bool loop, playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) { }
	}

	public static class AudioListener { public static float volume = 1; }

	public enum TextAnchor { MiddleLeft, MiddleCenter }

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object { public GUIStyle label = new GUIStyle(); }

	// Keeps the texts of the labels drawn in the last frame's OnGUI.
	public static class GUI
	{
		public static readonly List<string> labels = new List<string>();
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();
		public static void Label(Rect position, string text) => labels.Add(text);
		public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
		public static void DrawTexture(Rect position, Texture image) { }
	}
}
