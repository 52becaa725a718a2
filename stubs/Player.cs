// Stand-in for the Unity 4 player (the program that runs a built game), not the engine: the host
// registers scene builders by name, queues touches and keys, and runs frames of 1/60 s game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float FrameSeconds = 1f / 60;
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static readonly List<string> printed = new List<string>();
		public static bool hasQuit { get; internal set; }

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		internal static double clock;
		internal static string pendingLevel;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly List<MonoBehaviour> started = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Touch> touchQueue = new List<Touch>();
		static readonly HashSet<KeyCode> keyQueue = new HashSet<KeyCode>();
		static int frame;

		// A fresh run of the player on a fresh install: loads the level and plays its first frame.
		public static void Play(string level)
		{
			ClearScene();
			PlayerPrefs.DeleteAll();
			printed.Clear();
			hasQuit = false;
			clock = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Application.LoadLevel(level);
			Frame();
		}

		public static void Tap(Vector2 screenPoint) { touchQueue.Add(new Touch { phase = TouchPhase.Began, position = screenPoint }); }

		public static void Press(KeyCode key) { keyQueue.Add(key); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0 && !hasQuit; i--)
				Frame();
		}

		public static void Frame()
		{
			if (hasQuit) return;
			frame++;
			// Game time advances by a fixed 1/60 s scaled by timeScale, unlike Unity, where
			// deltaTime is the measured length of the last frame.
			Time.deltaTime = FrameSeconds * Time.timeScale;
			clock += Time.deltaTime;
			if (pendingLevel != null) LoadPendingLevel();

			// Awake runs here, inside a frame and together with Start, unlike Unity, which calls
			// Awake as soon as a script is added to an active object.
			List<MonoBehaviour> wake = waking.FindAll(script => script.gameObject.active);
			waking.RemoveAll(wake.Contains);
			foreach (MonoBehaviour script in wake) Call(script, "Awake");
			foreach (MonoBehaviour script in wake) Call(script, "Start");
			started.AddRange(wake);

			Input.touches = touchQueue.ToArray();
			touchQueue.Clear();
			keysDown = new HashSet<KeyCode>(keyQueue);
			keyQueue.Clear();

			foreach (MonoBehaviour script in started.ToArray())
				if (script.gameObject.active) Call(script, "Update");

			// A routine never resumes in the frame in which it yielded, nor before its wait has passed.
			foreach (Routine routine in routines.ToArray())
				if (routine.frame < frame && clock + 1e-6 >= routine.resumeAt) Step(routine);

			foreach (GameObject o in objects.ToArray())
				if (o.destroyAt <= clock + 1e-6) Remove(o);
		}

		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			if (!routines.Contains(routine)) routines.Add(routine);
		}

		internal static void Print(string line)
		{
			printed.Add(line);
			Console.WriteLine(line);
		}

		static void LoadPendingLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			if (!levels.TryGetValue(name, out Action build))
			{
				Print("no level " + name);
				return;
			}
			ClearScene();
			build();
			Application.loadedLevelName = name;
			Print("level " + name);
		}

		static void ClearScene()
		{
			objects.Clear();
			waking.Clear();
			started.Clear();
			routines.Clear();
			pendingLevel = null;
		}

		// Awake, Start and Update are found by name, as src/ declares them without override.
		static void Call(MonoBehaviour script, string method)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (found != null) found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static void Remove(GameObject o)
		{
			foreach (Transform child in o.transform) Remove(child.gameObject);
			o.transform.parent = null;
			objects.Remove(o);
			waking.RemoveAll(script => script.gameObject == o);
			started.RemoveAll(script => script.gameObject == o);
			routines.RemoveAll(routine => routine.owner.gameObject == o);
		}
	}
}
