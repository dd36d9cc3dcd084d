// Stand-in for the Unity engine's player loop: builds a level through the host's builder, sends the
// scripts their messages, steps frames, and takes the host's clicks, keys, touches and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frame = 0.02f;
		public static Action<string> Report = Console.WriteLine;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		/// <summary>What the GUI drew in the last frame, in call order.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		/// <summary>A pending click, top-left origin; a touch held, bottom-left origin.</summary>
		public static Vector2? click, touch;
		public static bool quit;
		internal static bool building, loading;
		internal static string level;
		static Action builder;
		static double time, fixedTime;
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double until)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		static readonly List<(GameObject, GameObject)> contacts = new List<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Drops every object, then builds the level; its behaviours get OnEnable once the build is done.</summary>
		public static void Load(string name, Action build)
		{
			level = name;
			builder = build;
			loading = false;
			foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) o.SetActive(false);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			contacts.Clear();
			building = true;
			build();
			building = false;
			foreach (var b in behaviours.ToList()) if (b.gameObject.activeInHierarchy) Send(b, "OnEnable");
		}

		public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

		public static void Press(string key) { Input.held.Add(key); Input.down.Add(key); }
		public static void Release(string key) { Input.held.Remove(key); Input.up.Add(key); }

		/// <summary>A trigger contact, met in the next fixed step if both objects are live then.</summary>
		public static void Trigger(GameObject a, GameObject b) => contacts.Add((a, b));

		static void Contact(GameObject o, GameObject other)
		{
			if (o.activeInHierarchy) foreach (var x in o.components.OfType<MonoBehaviour>().ToList()) Send(x, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
		}

		public static void ApplicationPause()
		{
			foreach (var b in behaviours.ToList()) if (b.gameObject.activeInHierarchy) Send(b, "OnApplicationPause", true);
		}

		/// <summary>One frame: fixed steps with their contacts, Update, coroutines, then OnGUI; Start comes before a behaviour's first.</summary>
		public static void Step()
		{
			time += frame * Time.timeScale;
			for (fixedTime += frame * Time.timeScale; fixedTime >= frame - 1e-6 && !loading; fixedTime -= frame)
			{
				Each("FixedUpdate");
				foreach (var o in objects) if (o.activeInHierarchy) o.GetComponent<Rigidbody2D>()?.Move(frame);
				foreach (var (a, b) in contacts.ToList())
					if (contacts.Remove((a, b)) && a.activeInHierarchy && b.activeInHierarchy) { Contact(a, b); Contact(b, a); }
			}
			Each("Update");
			foreach (var c in coroutines.ToList())
				if (!loading && c.until <= time + 1e-6 && coroutines.Remove(c)) Resume(c.owner, c.routine);
			drawn.Clear();
			Each("OnGUI");
			click = null;
			Input.down.Clear();
			Input.up.Clear();
			if (loading) Load(level, builder);
		}

		/// <summary>Sends a message to every live behaviour, each started first; OnGUI gets a fresh matrix and color.</summary>
		static void Each(string message)
		{
			if (loading) return;
			foreach (var b in behaviours.ToList())
				if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; Send(b, "Start"); }
			foreach (var b in behaviours.ToList())
			{
				if (loading || !b.started || !b.gameObject.activeInHierarchy) continue;
				GUI.matrix = Matrix4x4.identity;
				GUI.color = new Color(1, 1, 1, 1);
				Send(b, message);
			}
		}

		internal static void Enable(MonoBehaviour b, bool on)
		{
			if (!on) coroutines.RemoveAll(c => c.owner == b);
			Send(b, on ? "OnEnable" : "OnDisable");
		}

		/// <summary>Calls the message by name whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
		static void Send(MonoBehaviour b, string message, object argument = null)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out var m))
				messages[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == message);
			if (m == null) return;
			var result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
			if (result is IEnumerator routine) Resume(b, routine);
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}
