// Stand-in for the Unity 4 engine (namespace UnityEngine), not the engine: scene objects, their
// components and the engine's static services, with only the members that src/, example/ and
// tests/ call. Player.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame; with a delay, that many seconds of game time later.
		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyAt = Math.Min(gameObject.destroyAt, Player.clock + t);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal double destroyAt = double.MaxValue;
		public bool active = true;
		public readonly Transform transform;
		public readonly Renderer renderer;

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			renderer = Attach(new Renderer());
			Player.objects.Add(this);
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// A MonoBehaviour wakes in the next frame, so fields set right after this call are seen by Awake.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			if (component is MonoBehaviour script)
				Player.waking.Add(script);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value) { active = value; }

		public void SetActiveRecursively(bool value)
		{
			active = value;
			foreach (Transform child in transform)
				child.gameObject.SetActiveRecursively(value);
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine at once up to its first yield; Player resumes it in later frames.
		public void StartCoroutine(IEnumerator routine) { Player.Step(new Player.Routine { owner = this, body = routine }); }

		public static void print(object message) { Player.Print(message.ToString()); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// No rotation or scale is inherited: position is the parent's position plus localPosition.
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		// The stand-in's materials have one texture, so every property name sets _MainTex.
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }

		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		double playingUntil;

		public bool isPlaying { get { return Player.clock < playingUntil; } }

		public void Play()
		{
			playingUntil = Player.clock + clip.length;
			Player.Print("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Player.clock; } }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static bool runInBackground;
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Player.pendingLevel = name; }

		public static void OpenURL(string url) { Player.Print("url " + url); }

		public static void Quit()
		{
			Player.Print("quit");
			Player.hasQuit = true;
		}
	}

	// Kept in memory for one run of the player, as on a fresh install.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object value) && value is int number ? number : 0; }

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void SetString(string key, string value) { values[key] = value; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteAll() { values.Clear(); }
	}

	public enum TouchPhase { Began }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return Player.keysDown.Contains(key); }
	}

	// Every ray here points straight down from its origin.
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	// The main camera looks straight down (-y): screen point (x, y) is world point x, z = y.
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Ray ScreenPointToRay(Vector2 position)
		{
			return new Ray { origin = new Vector3(position.x, 1000, position.y) };
		}
	}

	public static class Physics
	{
		// Hits the highest active object whose box, position +- localScale / 2 in x and z, holds the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			foreach (GameObject o in Player.objects)
			{
				Vector3 position = o.transform.position, scale = o.transform.localScale;
				if (o.active && Math.Abs(ray.origin.x - position.x) <= scale.x / 2 && Math.Abs(ray.origin.z - position.z) <= scale.z / 2
					&& (hitInfo.transform == null || position.y > hitInfo.transform.position.y))
					hitInfo.transform = o.transform;
			}
			return hitInfo.transform != null;
		}
	}
}
