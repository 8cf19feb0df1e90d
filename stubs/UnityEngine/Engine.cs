// Stand-in for the Unity engine: the loop that plays frames, and the static state that the scripts read.
// The host (example/) lays out each scene through Engine.layout and plays it with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1 / 30f;

		public static Action<string> layout;
		public static string scene;
		internal static int frames;
		internal static bool mouseDown;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> screen = new List<string>();
		public static readonly List<string> sounds = new List<string>();

		internal static string nextScene;
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();

		static double now { get { return frames * (double)frameTime; } }

		// Drops every object and coroutine, and has the host lay out the named scene.
		public static void Load(string name)
		{
			objects.Clear();
			behaviours.Clear();
			started.Clear();
			routines.Clear();
			screen.Clear();
			frames = 0;
			scene = name;
			layout(name);
		}

		public static void Frame(bool click, Vector3 mouse)
		{
			mouseDown = click;
			Input.mousePosition = mouse;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (started.Add(b))
					Call(b, "Start");
			foreach (MonoBehaviour b in behaviours.ToArray())
				Call(b, "Update");
			foreach (var routine in routines.ToArray())
				if (routine.Value <= now + 1e-4)
				{
					routines.Remove(routine);
					StartCoroutine(routine.Key);
				}
			foreach (GameObject o in objects)
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null && body.useGravity)
				{
					body.velocity = body.velocity + new Vector3(0, -9.81f * frameTime, 0);
					o.transform.position = o.transform.position + body.velocity * frameTime;
				}
			}
			screen.Clear();
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				GUI.enabled = true;
				Call(b, "OnGUI");
			}
			frames++;
			if (nextScene != null)
			{
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
		}

		internal static void Awake(MonoBehaviour b)
		{
			behaviours.Add(b);
			Call(b, "Awake");
		}

		// Runs the coroutine up to its next yield, and has it resume once its wait is over.
		internal static void StartCoroutine(IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
				{
					WaitForSeconds wait = routine.Current as WaitForSeconds;
					routines.Add(new KeyValuePair<IEnumerator, double>(routine, now + (wait == null ? 0 : wait.seconds)));
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		static void Call(MonoBehaviour b, string message)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (method != null)
					method.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.frameTime; } }
		public static float timeSinceLevelLoad { get { return Engine.frames * Engine.frameTime; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.mouseDown;
		}
	}

	public static class Screen
	{
		public static int width { get { return 1100; } }
		public static int height { get { return 840; } }
	}

	public static class Application
	{
		// Takes effect at the end of the frame; the first level asked for in a frame wins.
		public static void LoadLevel(string name)
		{
			if (Engine.nextScene == null)
				Engine.nextScene = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
