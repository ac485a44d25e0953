// Stand-in for the Unity engine: only the members the game's scripts call, and, in Engine, the frame
// loop that lets a host run them. Not Unity: no physics engine, renderer or sound.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> Objects = new List<GameObject>();
		public static bool quitAsked;
		internal static KeyCode? pressed;

		public static void Press(KeyCode key) { pressed = key; }

		// Runs a frame: Start once, then Update, coroutines and LateUpdate, on live, active behaviours.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in Live())
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
			foreach (MonoBehaviour behaviour in Live())
				behaviour.Send("Update");
			foreach (MonoBehaviour behaviour in Live())
				behaviour.Resume();
			foreach (MonoBehaviour behaviour in Live())
				behaviour.Send("LateUpdate");
			Time.time += Time.deltaTime;
			pressed = null;
		}

		static List<MonoBehaviour> Live()
		{
			return Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Destroy removes a GameObject from Engine.Objects at once and does nothing when given a
		/// component, unlike Unity, which destroys either one after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj) { Engine.Objects.Remove(obj as GameObject); }

		public static void DontDestroyOnLoad(Object target) { ((target as Component)?.gameObject ?? (GameObject)target).kept = true; }

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The copy is an empty object with only the name, position and rotation; Unity clones
			// the original's components, tag and layer as well.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		public static GameObject Find(string name) { return Engine.Objects.Find(o => o.activeSelf && o.name == name); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Send("Awake");
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		Dictionary<IEnumerator, float> wakeTimes = new Dictionary<IEnumerator, float>();

		public void StartCoroutine(IEnumerator routine) { Step(routine); }

		void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				wakeTimes[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			else
				wakeTimes.Remove(routine);
		}

		internal void Resume()
		{
			foreach (IEnumerator routine in wakeTimes.Where(w => w.Value <= Time.time).Select(w => w.Key).ToList())
				Step(routine);
		}

		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform Find(string name) { return children.Find(child => child.gameObject.name == name); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)System.Math.Sqrt(Dot(this, this)); } }
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + b * -1; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		// Turns the vector by this rotation.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics
	{
		// Hits the nearest live object in the mask whose position lies within 0.5 of the ray.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 ray = direction.normalized;
			foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf && (layerMask & 1 << o.layer) != 0))
			{
				Vector3 offset = o.transform.position - origin;
				float along = Vector3.Dot(offset, ray);
				if (along >= 0 && along <= maxDistance && (offset - ray * along).magnitude <= 0.5f)
				{
					maxDistance = along;
					hitInfo.transform = o.transform;
					hitInfo.point = origin + ray * along;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// Returns the first object with a Camera, whatever its tag, unlike Unity, which returns
		/// the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.Objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class AudioClip : Object { }

	public class ParticleEmitter : Component { }

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static bool lockCursor;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.pressed == key; }
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// The working directory, not the per-application data folder Unity gives.
		/// </summary>
		public static string persistentDataPath { get { return Directory.GetCurrentDirectory(); } }

		// Destroys every object not kept by DontDestroyOnLoad; the host then builds the level's objects.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.Objects.RemoveAll(o => !o.kept);
		}

		public static void Quit() { Engine.quitAsked = true; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Button : Component
	{
		public bool interactable;
	}
}
