// Stand-in for the Unity engine (4.x API): not the engine, only the types and members the game's
// scripts call, doing their plain work so the scripts run. Engine.cs holds the frame step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1})");
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	/// <summary>Only translation and scale, as the scripts build it with TRS.</summary>
	public struct Matrix4x4
	{
		Vector3 position, scale;
		public static Matrix4x4 identity => TRS(new Vector3(), Quaternion.identity, new Vector3(1, 1, 1));
		/// <summary>
		/// Rotation is dropped here, unlike Unity's TRS, which builds it into the matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { position = position, scale = scale };
		internal Rect Map(Rect r) => new Rect(r.x * scale.x + position.x, r.y * scale.y + position.y, r.width * scale.x, r.height * scale.y);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	// Art, sound and styles are blank placeholders that carry only a name.
	public class Texture { public string name; public Texture(string name) { this.name = name; } }
	public class Sprite { public string name; public Sprite(string name) { this.name = name; } }
	public class AudioClip { public string name; public AudioClip(string name) { this.name = name; } }
	public class GUIStyle { public string name; public GUIStyle(string name) { this.name = name; } }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape }

	public struct Touch { public Vector2 position; }

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>Acts only on a change; behaviours whose object goes live or stops being live hear of it.</summary>
		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			var tree = transform.Tree().Select(t => (t.gameObject, live: t.gameObject.activeInHierarchy)).ToList();
			activeSelf = value;
			foreach (var (o, live) in tree)
				if (o.activeInHierarchy != live && !Engine.building)
					foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Engine.Enable(b, !live);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		/// <summary>
		/// This position does not move with a parent, unlike Unity, where moving a parent carries
		/// its children along.
		/// </summary>
		public Vector3 position;
		public Vector3 localEulerAngles;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public static void print(object message) => Engine.Report(message.ToString());
	}

	public class SpriteRenderer : Component { public Sprite sprite; }

	public class Collider2D : Component { }

	public class GUIText : Component { public string text; public int fontSize; }

	public class GUITexture : Component { public Texture texture; }

	public class AudioSource : Component
	{
		public float pitch = 1, volume = 1;
		/// <summary>
		/// Only reports the clip's name, and pitch and volume change nothing, while Unity plays the
		/// sound at them.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => Engine.Report("sound " + clip.name);
	}

	/// <summary>No gravity or collisions: forces and torque change its motion, and the fixed step moves it.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		bool kinematic;

		public bool isKinematic
		{
			get => kinematic;
			set { kinematic = value; velocity = new Vector2(); angularVelocity = 0; }
		}

		/// <summary>
		/// The force is added straight to velocity with no mass or time step, unlike Unity's
		/// AddForce, which scales by both.
		/// </summary>
		public void AddForce(Vector2 force) => velocity += force;
		public void AddTorque(float torque) => angularVelocity += torque;

		internal void Move(float step)
		{
			if (kinematic) return;
			var p = transform.position;
			transform.position = new Vector3(p.x + velocity.x * step, p.y + velocity.y * step, p.z);
			var e = transform.localEulerAngles;
			transform.localEulerAngles = new Vector3(e.x, e.y, e.z + angularVelocity * step);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 800, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width => 1280;
		public static int height => 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// One 0.02 s frame times timeScale, unlike Unity, which measures the real time since the
		/// last frame.
		/// </summary>
		public static float deltaTime => Engine.frame * timeScale;
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.level;
		public static void OpenURL(string url) => Engine.Report("open " + url);
		/// <summary>
		/// Only sets the flag that ends the host's loop, where Unity closes the player.
		/// </summary>
		public static void Quit() { Engine.quit = true; Engine.Report("quit"); }
		/// <summary>
		/// Only a reload of the level already loaded takes effect, at the end of the step, and
		/// other names are ignored, unlike Unity, which loads the named level.
		/// </summary>
		public static void LoadLevel(string name) => Engine.loading = name == Engine.level;
	}

	/// <summary>Key-value store kept in a plain text file, written on every SetInt.</summary>
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		/// <summary>Set by the host; not part of Unity's API.</summary>
		public static string path
		{
			get => file;
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
		public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());
		/// <summary>
		/// At most one touch, unlike Unity's count of all touches.
		/// </summary>
		public static int touchCount => Engine.touch == null ? 0 : 1;
		/// <summary>
		/// The index is ignored, while Unity returns the touch at that index.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { position = Engine.touch.Value };
	}

	/// <summary>IMGUI: records what each call drew, with GUI.color, and hands a pending click to the first button that holds it.</summary>
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		/// <summary>
		/// Stored but never used for ordering here, while in Unity a lower depth draws a script's
		/// OnGUI on top.
		/// </summary>
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static Rect Record(string kind, string name, string text, Rect rect)
		{
			var r = matrix.Map(rect);
			Engine.drawn.Add(new Drawn(kind, name, text, r, color));
			return r;
		}

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			if (!Record("button", style.name, text, rect).Contains(Engine.click ?? new Vector2(-1, -1))) return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect rect, string text, GUIStyle style) => Record("label", style.name, text, rect);
		public static void DrawTexture(Rect rect, Texture texture) => Record("texture", texture.name, null, rect);
	}

	public record Drawn(string kind, string name, string text, Rect rect, Color color);
}
