// Stand-in for Unity's engine (UnityEngine), which is not on these machines: only the types and
// members that the game's scripts call, each doing its plain work. Nothing is drawn. Player.cs
// holds the player loop that the host program drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	/// <summary>An axis-aligned box around center, size wide on each axis.</summary>
	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Intersects(Bounds o) =>
			Math.Abs(center.x - o.center.x) <= (size.x + o.size.x) / 2 &&
			Math.Abs(center.y - o.center.y) <= (size.y + o.size.y) / 2 &&
			Math.Abs(center.z - o.center.z) <= (size.z + o.size.z) / 2;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum RuntimePlatform { Android }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public class Object
	{
		/// <summary>Keeps the object when Application.LoadLevel replaces the scene.</summary>
		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.Objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && ParentActive;
		bool ParentActive => transform.parent == null || transform.parent.gameObject.activeInHierarchy;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is Behaviour b && !Player.building && activeInHierarchy)
				Player.Activate(b);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		/// <summary>Activating runs Awake and OnEnable at once; Start waits for the next frame.</summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (!Player.building && ParentActive)
				Player.SetLive(this, value);
		}

		/// <summary>The first active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name) => Player.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, live, started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the script's own method of this name, public or private, as Unity does.</summary>
		internal object Call(string method, params object[] args)
		{
			var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			try
			{
				return m?.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				// Unity logs an exception thrown by a script and goes on with the next one.
				Player.Output($"{e.InnerException.GetType().Name}: {e.InnerException.Message} ({GetType().Name}.{method} on {gameObject.name})");
				return null;
			}
		}
	}

	/// <summary>A box collider: size wide around the object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public Vector3 size = new Vector3(1, 1, 0);
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class Sprite : Object
	{
		public string name;
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) => floats[name] = value;
	}

	public class AudioSource : Behaviour
	{
		public bool playOnAwake;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Player.Output($"Audio: {gameObject.name} plays"); }
		public void Stop() { isPlaying = false; Player.Output($"Audio: {gameObject.name} stops"); }
	}

	public class Camera : Behaviour
	{
		public float aspect = 1.5f;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main => Player.Objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Screen points map to the world point with the same x and y.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Input
	{
		internal static Touch? touch;
		internal static KeyCode? key;
		public static int touchCount => touch.HasValue ? 1 : 0;
		public static Touch GetTouch(int index) => touch.Value;
		public static bool GetKeyDown(KeyCode k) => key == k;

		/// <summary>A touch also acts as the mouse's left button, as on a phone.</summary>
		public static bool GetMouseButtonUp(int button) => button == 0 && touch?.phase == TouchPhase.Ended;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
	}

	public static class Physics2D
	{
		/// <summary>The enabled collider of an active object whose box holds the point; the lowest z wins.</summary>
		public static Collider2D OverlapPoint(Vector2 point) => Player.Objects.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponent<Collider2D>())
			.Where(c => c != null && c.enabled
				&& Math.Abs(point.x - c.transform.position.x) <= c.size.x / 2
				&& Math.Abs(point.y - c.transform.position.y) <= c.size.y / 2)
			.OrderBy(c => c.transform.position.z).FirstOrDefault();
	}

	public static class GUI
	{
		internal static Vector2? click;

		/// <summary>True in the OnGUI call of a click inside the button.</summary>
		public static bool Button(Rect position, string text) => click.HasValue && position.Contains(click.Value);
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(int index) => Player.pendingLevel = index;
		public static void Quit() { Player.Output("Quit"); Player.Quit = true; }
		public static void OpenURL(string url) => Player.Output("Open URL: " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Player.Output("Log: " + message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A Java object reached by name. Java classes are C# classes of the same full name; their
	/// static methods are called by name with the given arguments.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly Type type;

		internal AndroidJavaObject(Type type) { this.type = type; }

		public void CallStatic(string methodName, params object[] args) => Invoke(methodName, args);

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			var result = Invoke(methodName, args);
			return typeof(ReturnType) == typeof(AndroidJavaObject) ? (ReturnType)(object)new AndroidJavaObject(result.GetType()) : (ReturnType)result;
		}

		object Invoke(string methodName, object[] args)
		{
			var m = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static, args.Select(a => a.GetType()).ToArray())
				?? throw new MissingMethodException(type.FullName, methodName);
			return m.Invoke(null, args);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(AppDomain.CurrentDomain.GetAssemblies()
			.Select(a => a.GetType(className)).FirstOrDefault(t => t != null) ?? throw new TypeLoadException("ClassNotFoundException: " + className)) { }
	}
}
