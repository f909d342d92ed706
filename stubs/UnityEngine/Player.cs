// Stand-in for Unity's player loop (part of the engine stand-in, not Unity): the host program hands
// it the scenes by build index and feeds it frames, touches, keys, GUI clicks and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>Each frame lasts 1/32 s, a fraction that adds up without rounding.</summary>
		public const float FrameTime = 1f / 32;

		/// <summary>Where the engine prints what a player would see or hear.</summary>
		public static Action<string> Output = Console.WriteLine;

		/// <summary>Builds the objects of each scene, by build index, as its scene file would hold them.</summary>
		public static Action[] Scenes = new Action[0];

		/// <summary>Every object of the scene and those kept from earlier ones, in creation order.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();

		public static int Level { get; private set; }
		public static bool Quit { get; internal set; }

		internal static bool building;
		internal static int? pendingLevel;
		static float time;
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		/// <summary>Starts the game afresh at a level, with nothing kept from before.</summary>
		public static void Open(int level)
		{
			Objects.Clear();
			routines.Clear();
			Quit = false;
			time = 0;
			Load(level);
		}

		/// <summary>Replaces the scene with the one at this build index, keeping DontDestroyOnLoad objects.</summary>
		public static void Load(int level)
		{
			pendingLevel = null;
			if (level < 0 || level >= Scenes.Length)
			{
				Output($"There is no scene {level}.");
				return;
			}
			Output($"Loading level {level}");
			Level = level;
			Objects.RemoveAll(o => !o.kept);
			routines.RemoveAll(r => !r.owner.gameObject.kept);
			int first = Objects.Count;
			building = true;
			Scenes[level]();
			building = false;
			foreach (var o in Objects.Skip(first).Where(o => o.transform.parent == null && o.activeSelf).ToList())
				SetLive(o, true);
		}

		/// <summary>Awake (once) and OnEnable for an object and its active children, or marks them off.</summary>
		internal static void SetLive(GameObject o, bool live)
		{
			foreach (var b in o.components.OfType<Behaviour>().ToList())
				if (live)
					Activate(b);
				else
					b.live = false;
			foreach (var child in o.transform.children.ToList())
				if (child.gameObject.activeSelf)
					SetLive(child.gameObject, live);
		}

		internal static void Activate(Behaviour b)
		{
			if (b.live)
				return;
			b.live = true;
			bool awake = !b.awoken;
			b.awoken = true;
			if (b is AudioSource sound && awake && sound.playOnAwake)
				sound.Play();
			if (b is MonoBehaviour m)
			{
				if (awake)
					m.Call("Awake");
				if (m.enabled)
					m.Call("OnEnable");
			}
		}

		/// <summary>One frame: Start where due, Update, coroutines, OnGUI, then a level load asked for.</summary>
		public static void Frame()
		{
			time += FrameTime;
			Time.deltaTime = FrameTime;
			var scripts = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var m in scripts.Where(Running).ToList())
				if (!m.started)
				{
					m.started = true;
					if (m.Call("Start") is IEnumerator routine)
						Resume(m, routine);
				}
			foreach (var m in scripts.Where(Running).ToList())
				m.Call("Update");
			foreach (var r in routines.Where(r => r.resume <= time).ToList())
			{
				routines.Remove(r);
				Resume(r.owner, r.routine);
			}
			foreach (var m in scripts.Where(Running).ToList())
				m.Call("OnGUI");
			Input.touch = null;
			Input.key = null;
			GUI.click = null;
			if (pendingLevel.HasValue)
				Load(pendingLevel.Value);
		}

		static bool Running(MonoBehaviour m) => m.enabled && m.gameObject.activeInHierarchy;

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		/// <summary>Runs frames for this many seconds, or until the game quits.</summary>
		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Ceiling(seconds / FrameTime - 0.001) && !Quit; i++)
				Frame();
		}

		/// <summary>One frame with a finger at this screen point, in this phase.</summary>
		public static void Touch(TouchPhase phase, Vector2 position)
		{
			Input.touch = new Touch { phase = phase, position = position };
			Frame();
		}

		/// <summary>One frame in which this key goes down.</summary>
		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		/// <summary>One frame with a GUI click at this point (pixels, from the top left).</summary>
		public static void Click(Vector2 position)
		{
			GUI.click = position;
			Frame();
		}

		/// <summary>
		/// Calls a method by name on each script of the named active object, as an animation event or
		/// a native plugin's UnitySendMessage does; the argument is passed when the method takes one.
		/// </summary>
		public static void SendMessage(string objectName, string methodName, string argument)
		{
			var target = GameObject.Find(objectName);
			bool received = false;
			foreach (var m in target?.components.OfType<MonoBehaviour>().ToList() ?? new List<MonoBehaviour>())
			{
				var method = m.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
					continue;
				var parameters = method.GetParameters();
				m.Call(methodName, parameters.Select(p => Convert.ChangeType(argument, p.ParameterType)).ToArray());
				received = true;
			}
			if (!received)
				Output($"SendMessage {methodName} has no receiver on {objectName}.");
		}
	}
}
