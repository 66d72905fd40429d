// Stand-in for the Unity engine, which can't be had here: not the engine, only the members the
// game's scripts call, and a plain frame loop (Engine) that the start drives in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		/// <summary>Active objects only, as in the engine.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 eulerAngles;
		public Transform root => parent == null ? this : parent.root;

		public void Rotate(float x, float y, float z)
		{
			eulerAngles = new Vector3((eulerAngles.X + x) % 360, (eulerAngles.Y + y) % 360, (eulerAngles.Z + z) % 360);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Collider : Component { }
	public class AudioClip { public string name; }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled) Console.WriteLine("sound: " + clip.name);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named IEnumerator method of this script up to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Resume(this, (IEnumerator)method.Invoke(this, null));
		}

		/// <summary>The player log is standard error.</summary>
		public static void print(object message) { Console.Error.WriteLine(message); }

		/// <summary>The object goes when the frame ends.</summary>
		public static void Destroy(GameObject obj) { Engine.destroyed.Add(obj); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime => Engine.FrameLength * timeScale;
	}

	public static class Input
	{
		internal static KeyCode held;
		public static bool GetKey(KeyCode key) => key == held;
		public static bool GetKeyDown(KeyCode key) => key == held;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		/// <summary>The named scene replaces the current one when the frame ends.</summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.scenes.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
			Engine.next = name;
		}

		public static void Quit() { Engine.quit = true; }

		/// <summary>There is no browser here: the address is written out.</summary>
		public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	public class SerializeField : Attribute { }

	/// <summary>
	/// The engine's part that the host drives: scene builders by name, the current scene's objects,
	/// and frames of a fixed length in which scripts start, update and resume their coroutines.
	/// </summary>
	public static class Engine
	{
		public const float FrameLength = 1f / 64;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string scene;
		public static bool quit;
		internal static string next;
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator body, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static double now;

		public static void Load(string name)
		{
			objects.Clear();
			routines.Clear();
			next = null;
			scene = name;
			scenes[name]();
		}

		/// <summary>Enabled scripts on active objects.</summary>
		public static MonoBehaviour[] Scripts() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToArray();

		/// <summary>One frame, with the key held through it; a scene opened at its end gets its first frame too.</summary>
		public static void Frame(KeyCode key = KeyCode.None)
		{
			Input.held = key;
			var scripts = Scripts();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (var script in scripts) Send(script, "Update");
			Input.held = KeyCode.None;
			foreach (var routine in routines.Where(r => r.wake <= now && objects.Contains(r.owner.gameObject)).ToList())
			{
				routines.Remove(routine);
				Resume(routine.owner, routine.body);
			}
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			now += Time.deltaTime;
			if (next != null)
			{
				Load(next);
				Frame();
			}
		}

		/// <summary>Calls a script's method, public or not, if it has one; an exception is logged and the game goes on.</summary>
		public static void Send(MonoBehaviour script, string method, params object[] args)
		{
			try { script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			try
			{
				if (body.MoveNext())
					routines.Add((owner, body, now + ((body.Current as WaitForSeconds)?.seconds ?? 0)));
			}
			catch (Exception e) { Console.Error.WriteLine(e); }
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
