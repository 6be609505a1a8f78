// Stand-in for the Unity engine's player loop, clock, input, scene loading and screen. The host
// drives it: it builds each scene, sets the input for a frame and calls EngineLoop.Frame().
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// One call of Frame() is one frame: the clock moves on, Awake and Start run for components
	/// that have not had them, then Update and FixedUpdate, then the InvokeRepeating calls due.
	/// </summary>
	public static class EngineLoop
	{
		internal class Invocation
		{
			public MonoBehaviour behaviour;
			public string method;
			public double next;
			public float rate;

			public Invocation(MonoBehaviour behaviour, string method, double next, float rate)
			{
				this.behaviour = behaviour;
				this.method = method;
				this.next = next;
				this.rate = rate;
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static string pendingLevel;

		/// <summary>
		/// Set by the host: builds the scene that Application.LoadLevel asked for.
		/// </summary>
		public static Action<string> buildScene;
		public static bool quitRequested;

		/// <summary>
		/// A new launch of the game: no objects, the clock at zero, no input.
		/// </summary>
		public static void Launch()
		{
			foreach (GameObject go in objects)
				go.MarkDestroyed();
			objects.Clear();
			invokes.Clear();
			pendingLevel = null;
			quitRequested = false;
			Time.time = 0;
			Time.levelTime = 0;
			Input.Clear();
		}

		internal static List<GameObject> LiveObjects()
		{
			objects.RemoveAll(o => o.destroyed);
			return new List<GameObject>(objects);
		}

		public static void Frame()
		{
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Application.loadedLevelName = level;
				buildScene(level);
			}
			Time.time += 1.0 / 60;
			Time.levelTime += 1.0 / 60;

			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in LiveObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						behaviours.Add((MonoBehaviour)c);

			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.awoken && !b.destroyed)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && b.enabled && !b.destroyed)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (string message in new string[] { "Update", "FixedUpdate" })
				foreach (MonoBehaviour b in behaviours)
					if (b.started && b.enabled && !b.destroyed)
						Call(b, message);

			foreach (Invocation i in invokes.ToArray())
			{
				if (i.next <= Time.time + 1e-6 && !i.behaviour.destroyed && invokes.Contains(i))
				{
					i.next += i.rate;
					Call(i.behaviour, i.method);
				}
			}
		}

		/// <summary>
		/// Calls a script's method by name; what it throws is printed, and play goes on.
		/// </summary>
		internal static void Call(Component target, string method)
		{
			MethodInfo m = null;
			for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try
			{
				m.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException;
				Console.WriteLine("Exception in " + target.GetType().Name + "." + method + ": " + inner.GetType().Name + ": " + inner.Message);
			}
		}
	}

	public static class Time
	{
		internal static double time;
		internal static double levelTime;
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return 1f / 60; }
		}

		public static float timeSinceLevelLoad
		{
			get { return (float)levelTime; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;

		public Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase)
		{
			this.position = position;
			this.deltaPosition = deltaPosition;
			this.phase = phase;
		}
	}

	/// <summary>
	/// What the player does in a frame; the host sets it before the frame and clears it after.
	/// </summary>
	public static class Input
	{
		static Touch[] current = new Touch[0];
		static List<KeyCode> keys = new List<KeyCode>();
		static bool mouseUp;
		static Vector3 mouse;

		public static Touch[] touches
		{
			get { return (Touch[])current.Clone(); }
		}

		public static int touchCount
		{
			get { return current.Length; }
		}

		public static Vector3 mousePosition
		{
			get { return mouse; }
		}

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static void SetTouches(params Touch[] fingers)
		{
			current = fingers;
		}

		public static void SetKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static void SetMouseUp(Vector3 position)
		{
			mouseUp = true;
			mouse = position;
		}

		public static void Clear()
		{
			current = new Touch[0];
			keys.Clear();
			mouseUp = false;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad; the host builds the scene before
		/// the next frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in EngineLoop.LiveObjects())
				if (go.transform.parent == null && !go.kept)
					Object.Destroy(go);
			Time.levelTime = 0;
			EngineLoop.pendingLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Page opened: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application quit");
			EngineLoop.quitRequested = true;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
